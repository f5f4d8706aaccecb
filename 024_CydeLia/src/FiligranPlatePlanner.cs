using System;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using CydeLia;

/// <summary>
/// Written for this build (the class was missing): lays out the wires of one direction of a filigree slab and hands
/// them back as rebar sets, composed of the part's own pieces in the order the plugin's comments give. The zones get
/// their wire patterns (from the pattern file, else computed), the wires are placed zone by zone across the slab,
/// cut by the slab outline and its openings (FiligranRebarPlanner), loose bars are added around openings, the long
/// wires are reduced (RebarReductionCalculator), control wires read back from tagged groups replace the wires at their
/// place, and extension rows are laid at the slab's ends (RebarSpacingPlanner). Wires run along the plane's X (long)
/// or Z (cross) axis of the plugin's plane and lie in the layer above the bottom cover (cross over long).
/// </summary>
internal class FiligranPlatePlanner
{
    private Model model;
    private StructuresDataPlugin data;
    private double length;
    private RebarReductionCalculator reduction;
    private Part part;

    private FiligranRebarPlanner rebarPlanner;
    private RebarSpacingPlanner spacingPlanner;
    private RebarCatalog catalog;
    private bool isCross;
    private List<Zone> zones = new List<Zone>();
    private double overhangStart;
    private double overhangEnd;

    /// <summary>The extension rows laid at the start of the wires (one set, or empty).</summary>
    public List<ProfileOutline> StartRebarSets { get; protected set; }
    /// <summary>The extension rows laid at the end of the wires (one set, or empty).</summary>
    public List<ProfileOutline> EndRebarSets { get; protected set; }

    public FiligranPlatePlanner(Model model, StructuresDataPlugin data, double length, RebarReductionCalculator reduction, Part part)
    {
        this.model = model;
        this.data = data;
        this.length = length;
        this.reduction = reduction;
        this.part = part;
        StartRebarSets = new List<ProfileOutline>();
        EndRebarSets = new List<ProfileOutline>();
    }

    /// <summary>Sets up the cutting and spacing pieces for one direction.</summary>
    public void InitializeProcessors(StructuresDataPlugin data, Part part, bool isCross)
    {
        this.data = data;
        this.part = part;
        this.isCross = isCross;
        rebarPlanner = new FiligranRebarPlanner(data, isCross);
        spacingPlanner = new RebarSpacingPlanner(isCross ? data.sideCoverStCross : data.sideCoverStLong, isCross ? data.sideCoverEndCross : data.sideCoverEndLong);
        catalog = new RebarCatalog(data);
        zones = new List<Zone>();
        StartRebarSets = new List<ProfileOutline>();
        EndRebarSets = new List<ProfileOutline>();
    }

    /// <summary>
    /// Gives every zone its wire pattern: the best fitting pattern of the pattern file, else one computed from the
    /// zone's sizes and spacing limits. The side covers are taken off the first and last zone. True when at least one
    /// zone has wires.
    /// </summary>
    public bool TryLayoutZones(List<Zone> zones, int wireCount, bool isCross, double length, double minOverStartCross, double minOverEndCross, double minOverStartLong, double minOverEndLong, int diamPriority)
    {
        this.zones = zones;
        bool laid = false;
        if (zones.Count == 0)
            return false;
        // The wires of the other direction end at the side cover and must reach past the first and last wire
        // by their minimum overhang.
        overhangStart = isCross ? minOverStartLong : minOverStartCross;
        overhangEnd = isCross ? minOverEndLong : minOverEndCross;
        zones[0].Shrinkage += SideCoverStart + overhangStart;
        zones[zones.Count - 1].Shrinkage += SideCoverEnd + overhangEnd;
        for (int i = 0; i < zones.Count; i++)
        {
            Zone zone = zones[i];
            bool found = false;
            if (data.patternsFromFile != null)
                found = zone.FindSuitablePattern(data.patternsFromFile);
            if (!found)
                found = zone.CalculatePattern(zone.GridType, diamPriority, i == zones.Count - 1);
            laid = laid || found;
        }
        return laid;
    }

    double SideCoverStart { get { return isCross ? data.sideCoverStCross : data.sideCoverStLong; } }
    double SideCoverEnd { get { return isCross ? data.sideCoverEndCross : data.sideCoverEndLong; } }

    /// <summary>
    /// Places, cuts and groups the wires. The result holds the main sets, then StartRebarSets and EndRebarSets, each a
    /// list of outlines of neighbouring wires of one size and one length, in the plugin's plane.
    /// </summary>
    public List<List<ProfileOutline>> BuildRebarSets(Part part, bool isCross, double length, double startUpCover, double startDownCover, double endUpCover, double endDownCover, double startExtendLength, double endExtendLength, double startCover, double endCover, double startDiameter, double endDiameter, int startNumber, int endNumber, int intersectBegin, int intersectEnd, bool showGrid, List<RebarHookSet> controlWires)
    {
        List<List<ProfileOutline>> result = new List<List<ProfileOutline>>();
        SetPlane plane = new SetPlane(model);

        // Control wires are read in the plugin's plane; they are carried into the working plane and back.
        List<RebarWire> control = new List<RebarWire>();
        foreach (RebarHookSet hookSet in controlWires)
        {
            Vector along = new Vector(hookSet.Shape.endPoint - hookSet.Shape.startPoint);
            bool runsAlongZ = Math.Abs(along.Z) > Math.Abs(along.X);
            if (runsAlongZ == isCross)
            {
                hookSet.Shape.AssignPattern(hookSet);
                control.Add(hookSet.Shape);
                plane.AddPoints(hookSet.Shape.startPoint, hookSet.Shape.endPoint);
            }
        }

        // Working plane: X along the wires from the slab's start edge, Z across them centred on the slab.
        Solid solid = part.GetSolid();
        Point min = solid.MinimumPoint, max = solid.MaximumPoint;
        if (isCross)
            plane.Begin(new CoordinateSystem(new Point((min.X + max.X) / 2, 0, min.Z), new Vector(0, 0, 1), new Vector(0, 1, 0)));
        else
            plane.Begin(new CoordinateSystem(new Point(min.X, 0, (min.Z + max.Z) / 2), new Vector(1, 0, 0), new Vector(0, 1, 0)));
        solid = part.GetSolid();
        min = solid.MinimumPoint;
        max = solid.MaximumPoint;

        double lower, upper;
        GeometryHelper.GetPartSideDimensions(part, out lower, out upper);
        double level = lower + data.bottomDistance + MaxWireSize() / 2;
        if (isCross)
            level += GeometryHelper.MaxOfList(GeometryHelper.ParseNumbers(data.longDiameters));

        List<RebarWire> wires = PlaceWires(min, max, level, control);

        rebarPlanner.LoadPartContours(part, level, 0);
        wires = rebarPlanner.CutWiresByOutline(wires, plane);
        wires = rebarPlanner.CutWiresByBooleans(wires, plane);
        wires = rebarPlanner.PlaceRebars(wires, plane);
        wires.Sort(CompareByZ);

        // The reduction is set up for the long zones; it runs only when a reduction length is given.
        if (!isCross && wires.Count > 1 && HasReduction())
            wires = reduction.LayoutBars(wires, wires[0].startPoint.Z - min.Z, 0, 0);

        foreach (RebarWire wire in control)
            wires.Add(wire);

        List<RebarWire> startRows = new List<RebarWire>();
        List<RebarWire> endRows = new List<RebarWire>();
        if (!isCross && wires.Count > 0)
        {
            RebarWire template = new RebarWire(new WireLine(0, 0), new Point(min.X, level, 0), new Point(max.X, level, 0));
            double extent = max.Z - min.Z;
            if (data.extendBegin != 0)
                startRows = ExtensionRows(template, extent, 0, startUpCover, startDownCover, startExtendLength, startCover, startDiameter, startNumber, data.startExtendDis, data.spacingTypeStart, intersectBegin);
            if (data.extendEnd != 0)
                endRows = ExtensionRows(template, extent, max.X, endUpCover, endDownCover, endCover, endExtendLength, endDiameter, endNumber, data.endExtendDis, data.spacingTypeEnd, intersectEnd);
        }

        foreach (RebarWire wire in wires)
            plane.AddPoints(wire.startPoint, wire.endPoint);
        foreach (RebarWire wire in startRows)
            plane.AddPoints(wire.startPoint, wire.endPoint);
        foreach (RebarWire wire in endRows)
            plane.AddPoints(wire.startPoint, wire.endPoint);
        plane.End();

        result.Add(GroupOutlines(wires, plane));
        StartRebarSets = startRows.Count > 0 ? GroupOutlines(startRows, plane) : new List<ProfileOutline>();
        EndRebarSets = endRows.Count > 0 ? GroupOutlines(endRows, plane) : new List<ProfileOutline>();
        result.Add(StartRebarSets);
        result.Add(EndRebarSets);
        return result;
    }

    /// <summary>
    /// One wire per pattern position, zone after zone from the slab's minimum across the wires, each reaching past
    /// the slab on both sides (the outline cut trims it). A wire at the place of a control wire is left out.
    /// </summary>
    private List<RebarWire> PlaceWires(Point min, Point max, double level, List<RebarWire> control)
    {
        List<RebarWire> wires = new List<RebarWire>();
        double zoneStart = min.Z;
        int count = 0;
        int wireCount = isCross ? data.gridWireCountCross : data.gridWireCountLong;
        for (int i = 0; i < zones.Count; i++)
        {
            Zone zone = zones[i];
            bool last = i == zones.Count - 1;
            double position = i == 0 ? SideCoverStart + overhangStart : 0;
            double end = last ? zone.Length - SideCoverEnd - overhangEnd : zone.Length;
            foreach (WireLine line in zone.Pattern)
            {
                // Inner zones leave the wire on their end to the next zone.
                if (last ? Compare.GT(position, end) : Compare.GE(position, end))
                    break;
                if (count >= wireCount)
                    break;
                double z = zoneStart + position;
                if (!control.Exists(c => Compare.EQ(c.startPoint.Z, z)))
                {
                    wires.Add(new RebarWire(new WireLine(line.Size, line.Space), new Point(min.X - 1000, level, z), new Point(max.X + 1000, level, z), RebarWire.SectionKind.Complete, false));
                    count++;
                }
                position += line.Space;
            }
            zoneStart += zone.Length;
        }
        return wires;
    }

    /// <summary>Extension rows at one end (sideX 0 the start edge, else the end edge), laid by RebarSpacingPlanner.</summary>
    private List<RebarWire> ExtensionRows(RebarWire template, double extent, double sideX, double upCover, double downCover, double overhangBefore, double overhangAfter, double diameter, int number, double spacing, bool fixedCount, int mode)
    {
        List<RebarWire> rows = spacingPlanner.LayoutWires(new List<RebarWire> { template }, extent, sideX, upCover, downCover, overhangBefore, overhangAfter, diameter, number,
            part, fixedCount, spacing, mode, RebarWire.SectionKind.stretch, catalog, data.gradeExtend);
        rows.Remove(template);
        return rows;
    }

    /// <summary>Neighbouring wires of one size, one start and one end make one outline.</summary>
    private List<ProfileOutline> GroupOutlines(List<RebarWire> wires, SetPlane plane)
    {
        List<ProfileOutline> outlines = new List<ProfileOutline>();
        List<RebarWire> sorted = new List<RebarWire>(wires);
        sorted.Sort(isCross ? (Comparison<RebarWire>)CompareByX : CompareByZ);
        List<RebarWire> nodes = new List<RebarWire>();
        foreach (RebarWire wire in sorted)
        {
            if (nodes.Count > 0 && !SameSet(nodes[nodes.Count - 1], wire))
            {
                outlines.Add(new ProfileOutline(nodes, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, plane));
                nodes = new List<RebarWire>();
            }
            nodes.Add(wire);
        }
        if (nodes.Count > 0)
            outlines.Add(new ProfileOutline(nodes, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, plane));
        return outlines;
    }

    private bool SameSet(RebarWire a, RebarWire b)
    {
        if (a.HasPattern || b.HasPattern || a.kind != b.kind || Compare.NE(a.uninterSpace.Size, b.uninterSpace.Size))
            return false;
        if (isCross)
            return Compare.EQ(a.startPoint.Z, b.startPoint.Z) && Compare.EQ(a.endPoint.Z, b.endPoint.Z);
        return Compare.EQ(a.startPoint.X, b.startPoint.X) && Compare.EQ(a.endPoint.X, b.endPoint.X);
    }

    private double MaxWireSize()
    {
        double size = 0;
        foreach (Zone zone in zones)
            foreach (WireLine line in zone.Pattern)
                size = Math.Max(size, line.Size);
        return size;
    }

    private bool HasReduction()
    {
        foreach (double value in data.reductionLegthBeg)
            if (Compare.NZ(value)) return true;
        foreach (double value in data.reductionLegthEnd)
            if (Compare.NZ(value)) return true;
        return false;
    }

    private static int CompareByZ(RebarWire first, RebarWire second)
    {
        return first.startPoint.Z.CompareTo(second.startPoint.Z);
    }

    private static int CompareByX(RebarWire first, RebarWire second)
    {
        return first.startPoint.X.CompareTo(second.startPoint.X);
    }
}
