/*
 * Plans braced girders for a part and inserts them as model components. It first inserts a trial
 * component to read the girder dimensions, then lays horizontal girder lines at set Z levels and
 * trims them with a contour planner. It then inserts one component per remaining line and can
 * lower the zones' required densities. The constructor must run first: it reads the part's side
 * dimensions, picks the attribute file and measures width and bar size, and every later method
 * uses these fields. CandidatePattern and ZoneOutline are plain holders of sizes, diameters,
 * density, dimensions and an outline polygon.
 */
using System;
using System.Collections.Generic;
using pelnovel;
using CydeLia;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Component = Tekla.Structures.Model.Component;
using Polygon = Tekla.Structures.Model.Polygon;

internal class BracedGirderPlanner
{
    /// <summary>
    /// The trial component in ReadGirderDimensions and the real ones in InsertBracedGirder use this
    /// same number, so the measured width and bar size match the girders that are placed.
    /// </summary>
    private const int BracedGirderComponentNumber = 150000089;

    private StructuresDataPlugin data;
    /// <summary>
    /// Set once in the constructor from the trial component. It is used as ±width/2 around each
    /// girder line and passed to the planner's cut methods as the segment width.
    /// </summary>
    private double girderWidth;
    private double girderBarSize;
    /// <summary>
    /// Filled by GeometryHelper.GetPartSideDimensions. GetBracedGirderAttributeFile treats
    /// secondSide - firstSide as the part thickness, and ComputeZoneDensities measures the girder
    /// level from one of these sides.
    /// </summary>
    private double firstSide;
    private double secondSide;
    private string attributeFile;

    internal BracedGirderPlanner(StructuresDataPlugin plugin)
    {
        // Defaults kept when the trial insert fails, because ReadGirderDimensions writes to the
        // ref values only after a successful Insert.
        double width = 100d;
        double barSize = 6d;
        data = plugin;
        GeometryHelper.GetPartSideDimensions((Part)data.selectedObject, out firstSide, out secondSide);
        // Order matters here. The side dimensions must exist before the attribute file is chosen
        // (type 3 uses them), and the file must exist before the trial component loads it.
        attributeFile = GetBracedGirderAttributeFile();
        ReadGirderDimensions((Part)data.selectedObject, ref width, ref barSize, attributeFile);
        girderWidth = width;
        girderBarSize = barSize;
    }

    internal List<double> ComputeZoneDensities(List<Zone> zones, Part part)
    {
        List<double> densities = new List<double>();
        Solid solid = part.GetSolid();
        Point maxPoint = solid.MaximumPoint;
        Point minPoint = solid.MinimumPoint;
        Dictionary<int, LineSegment> zoneSegments = GetZoneSegments(zones, maxPoint, minPoint);
        // level becomes the Y coordinate of every girder line. Example with createRebars != 1:
        // secondSide 200, bottomDistance 30, bar size 6 gives 200 - (30 + 3) = 167. Otherwise it
        // is firstSide + topDistance + barSize/2.
        double level;
        if (data.createRebars != 1)
        {
            level = data.bottomDistance + girderBarSize / 2d;
            level = secondSide - level;
        }
        else
        {
            level = data.topDistance + girderBarSize / 2d;
            level = firstSide + level;
        }
        List<LineSegment> girders = GetGirderSegments(part, level, maxPoint, minPoint);
        // When a line is split around an opening, its pieces share a Z. Only the immediate
        // neighbours in the list are compared, so an inner end facing another piece takes the
        // opening cover instead of the front or behind cover. Example: two pieces at Z 500 give
        // the first an opening behind cover and the second an opening front cover.
        for (int index = 0; index < girders.Count; index++)
        {
            int lastIndex = girders.Count - 1;
            bool sameAsPrevious = index > 0 && Compare.EQ(girders[index].Point1.Z, girders[index - 1].Point1.Z);
            bool sameAsNext = index < lastIndex && Compare.EQ(girders[index].Point1.Z, girders[index + 1].Point1.Z);
            double frontCover = data.frontBracedGirdersCoverThickness;
            double behindCover = data.behindBracedGirdersCoverThickness;
            if (sameAsPrevious)
            {
                frontCover = data.bracedGirderOpeningCover;
            }
            if (sameAsNext)
            {
                behindCover = data.bracedGirderOpeningCover;
            }
            bool inserted = InsertBracedGirder(girders[index].Point1, girders[index].Point2, part, frontCover, behindCover);
            // Only girders that were actually inserted reduce density. Each girder is tested at
            // both edges, Z ± width/2 (for example 950 and 1050 for Z 1000 and width 100). Every
            // edge lying in a zone's Z range subtracts π·barSize² from that zone, and keys match
            // indexes in zones.
            if (data.countWithBracedGirders && inserted)
            {
                foreach (int key in zoneSegments.Keys)
                {
                    if (GeometryHelper.IsWithinRange(girders[index].Point1.Z + girderWidth / 2d, zoneSegments[key].Point1.Z, zoneSegments[key].Point2.Z))
                    {
                        zones[key].requiredDensity -= Math.PI * girderBarSize * girderBarSize;
                    }
                    if (GeometryHelper.IsWithinRange(girders[index].Point1.Z - girderWidth / 2d, zoneSegments[key].Point1.Z, zoneSegments[key].Point2.Z))
                    {
                        zones[key].requiredDensity -= Math.PI * girderBarSize * girderBarSize;
                    }
                }
            }
        }
        return densities;
    }

    /// <summary>
    /// Types 1 and 2 use bracedGirderStandard directly. Type 3 derives a girder height and takes
    /// the nearest entry from the Excel-based table for the group. Any other type returns the
    /// initial value.
    /// </summary>
    private string GetBracedGirderAttributeFile()
    {
        string attributeFile = string.Empty;
        RebarCatalog catalog = new RebarCatalog(data);
        if (data.bracedGirderType == 1 || data.bracedGirderType == 2)
        {
            attributeFile = data.bracedGirderStandard;
        }
        else if (data.bracedGirderType == 3)
        {
            // Example: upBarCover 20 and upBarDiameter 10 give top cover 30. With bottomCover 40
            // and floorThickness 200, the looked-up height is 200 - 70 = 130.
            double topCover = data.upBarCover + data.upBarDiameter;
            double thickness = secondSide - firstSide;
            double bottomCover;
            if (data.createRebars != 1)
            {
                bottomCover = data.bottomDistance;
                bottomCover += catalog.GetDiameterBySizeAndGrade(GeometryHelper.MaxFromString(data.crossDiameters), data.gradeCross);
            }
            else
            {
                // With createRebars == 1 the distance is measured from the opposite face, so
                // bottomCover becomes thickness minus (topDistance + largest long bar diameter).
                bottomCover = data.topDistance;
                bottomCover += catalog.GetDiameterBySizeAndGrade(GeometryHelper.MaxFromString(data.longDiameters), data.gradeLong);
                bottomCover = thickness - bottomCover;
            }
            double girderHeight = data.floorThickness - (topCover + bottomCover);
            LookupTable table = new LookupTable(data.BracedGirderExcelLibrary);
            attributeFile = table.LookupNearestName(girderHeight, data.BracedGirderGroup);
        }
        return attributeFile;
    }

    /// <summary>
    /// Zones are stacked upward along Z from minPoint.Z in list order, each as long as its Length.
    /// The step vector is rescaled to that length every pass. Example: lengths 1000 and 500 from Z
    /// 0 give [0,1000] and [1000,1500] under keys 0 and 1.
    /// </summary>
    private Dictionary<int, LineSegment> GetZoneSegments(List<Zone> zones, Point maxPoint, Point minPoint)
    {
        Dictionary<int, LineSegment> segments = new Dictionary<int, LineSegment>();
        Vector step = new Vector(0d, 0d, 100d);
        Point start = new Point(minPoint);
        for (int index = 0; index < zones.Count; index++)
        {
            step.Normalize(zones[index].Length);
            Point end = start + (Point)step;
            segments.Add(index, new LineSegment(start, end));
            start = new Point(end);
        }
        return segments;
    }

    /// <summary>
    /// Lines are built across X ±100000 at Y = level, then trimmed by the planner's outline and
    /// opening cuts. Types 1/4 place from the top (maxPoint) and 2/5 from the bottom. Types 4 and
    /// above multiply the spacing by mainGirder and flag it for the extra-girder search. Any other
    /// nonzero type starts from whichever end has the larger reserve.
    /// </summary>
    private List<LineSegment> GetGirderSegments(Part part, double level, Point maxPoint, Point minPoint)
    {
        SetPlane plane = new SetPlane(new Model());
        List<LineSegment> segments = new List<LineSegment>();
        FiligranRebarPlanner planner = new FiligranRebarPlanner(data, false);
        planner.LoadPartContours(part, level, data.bracedGirderIgnoreOpening);
        double openingCover = data.bracedGirderOpeningCover;
        double firstLevel = maxPoint.Z - data.startBracedGirderCoverThickness;
        double secondLevel = firstLevel - data.firstGirderSpacing;
        double lastLevel = minPoint.Z + data.endBracedGirdersCoverThickness;
        double beforeLastLevel = lastLevel + data.lastGirderSpacing;
        double length = maxPoint.Z - minPoint.Z;
        double spacing = data.braceGirderSpacing;
        bool scaledSpacing = false;
        if (data.braceGirderSpacingType >= 4)
        {
            spacing *= data.mainGirder;
            scaledSpacing = true;
        }
        if (data.braceGirderSpacingType == 0)
        {
            length -= data.startBracedGirderCoverThickness + data.firstGirderSpacing;
            length -= data.endBracedGirdersCoverThickness + data.lastGirderSpacing;
            int count = (int)(length / data.braceGirderSpacing) + 1;
            double step = length / count;
            segments = AddLevels(segments, level, firstLevel, secondLevel);
            for (int index = 0; index < count; index++)
            {
                double z = segments[segments.Count - 1].Point1.Z - step;
                AddLevel(ref segments, new Point(-100000d, level, z), new Point(100000d, level, z));
            }
            segments = AddLevels(segments, level, beforeLastLevel, lastLevel);
        }
        else if (data.braceGirderSpacingType == 1 || data.braceGirderSpacingType == 4)
        {
            segments = PlaceFromStart(length, level, firstLevel, secondLevel, spacing);
        }
        else if (data.braceGirderSpacingType == 2 || data.braceGirderSpacingType == 5)
        {
            segments = PlaceFromEnd(length, level, beforeLastLevel, lastLevel, spacing);
        }
        else
        {
            double endReserve = data.endBracedGirdersCoverThickness + data.lastGirderSpacing;
            double startReserve = data.startBracedGirderCoverThickness + data.firstGirderSpacing;
            if (Compare.GT(endReserve, startReserve))
            {
                segments = PlaceFromEnd(length, level, beforeLastLevel, lastLevel, spacing);
            }
            else
            {
                segments = PlaceFromStart(length, level, firstLevel, secondLevel, spacing);
            }
        }
        segments = planner.CutSegmentsByOutline(segments, plane, data.frontBracedGirdersCoverThickness, data.behindBracedGirdersCoverThickness, girderWidth);
        segments = planner.CutSegmentsByBooleans(segments, plane, openingCover, data.bracedGirderOpeningSideCover, girderWidth);
        // Extra girders are found from the already cut segments, put through the same outline and
        // opening cuts, and appended after the regular ones.
        if (data.extraGirders != 1)
        {
            List<LineSegment> extraSegments = planner.GetRebarSegments(segments, level, scaledSpacing, girderWidth, data.extraGirderOpeningBiggerThan, data.extraGirderEmbedBiggerThan);
            extraSegments = planner.CutSegmentsByOutline(extraSegments, plane, data.frontBracedGirdersCoverThickness, data.behindBracedGirdersCoverThickness, girderWidth);
            extraSegments = planner.CutSegmentsByBooleans(extraSegments, plane, openingCover, data.bracedGirderOpeningSideCover, girderWidth);
            segments.AddRange(extraSegments);
        }
        return segments;
    }

    /// <summary>
    /// Walks upward from the bottom pair, one spacing at a time, while the remaining length is not
    /// negative. When the remainder drops below the start cover, the last line is pulled down by
    /// the shortage so the top cover holds. It is added only if it stays at least that cover away
    /// from the previous line.
    /// </summary>
    private List<LineSegment> PlaceFromEnd(double length, double level, double beforeLastLevel, double lastLevel, double spacing)
    {
        List<LineSegment> segments = new List<LineSegment>();
        length = length - (data.endBracedGirdersCoverThickness + data.lastGirderSpacing);
        segments = AddLevels(segments, level, beforeLastLevel, lastLevel);
        double z = beforeLastLevel + spacing;
        while (Compare.GE(length, 0d))
        {
            length = length - spacing;
            if (Compare.LT(length, data.startBracedGirderCoverThickness))
            {
                double shortage = data.startBracedGirderCoverThickness - length;
                z -= shortage;
                int lastIndex = segments.Count - 1;
                if (Compare.GE(Math.Abs(segments[lastIndex].Point1.Z - z), data.startBracedGirderCoverThickness))
                {
                    AddLevel(ref segments, new Point(-100000d, level, z), new Point(100000d, level, z));
                }
                break;
            }
            AddLevel(ref segments, new Point(-100000d, level, z), new Point(100000d, level, z));
            z += spacing;
        }
        return segments;
    }

    /// <summary>
    /// Mirror of PlaceFromEnd, walking downward from the top pair. Example: span 3000, reserve
    /// 50+200, spacing 1000 gives lines at secondLevel-1000 and -2000. The third pass leaves -250,
    /// so z moves up by 300 to secondLevel-2700, which equals lastLevel, and it is kept because it
    /// lies 700 from the previous line.
    /// </summary>
    private List<LineSegment> PlaceFromStart(double length, double level, double firstLevel, double secondLevel, double spacing)
    {
        List<LineSegment> segments = new List<LineSegment>();
        length = length - (data.startBracedGirderCoverThickness + data.firstGirderSpacing);
        segments = AddLevels(segments, level, firstLevel, secondLevel);
        double z = secondLevel - spacing;
        while (Compare.GE(length, 0d))
        {
            length = length - spacing;
            if (Compare.LT(length, data.endBracedGirdersCoverThickness))
            {
                double shortage = data.endBracedGirdersCoverThickness - length;
                z += shortage;
                int lastIndex = segments.Count - 1;
                if (Compare.GE(Math.Abs(z - segments[lastIndex].Point1.Z), data.endBracedGirdersCoverThickness))
                {
                    AddLevel(ref segments, new Point(-100000d, level, z), new Point(100000d, level, z));
                }
                break;
            }
            AddLevel(ref segments, new Point(-100000d, level, z), new Point(100000d, level, z));
            z -= spacing;
        }
        return segments;
    }

    private List<LineSegment> AddLevels(List<LineSegment> segments, double level, double firstZ, double secondZ)
    {
        AddLevel(ref segments, new Point(-100000d, level, firstZ), new Point(100000d, level, firstZ));
        AddLevel(ref segments, new Point(-100000d, level, secondZ), new Point(100000d, level, secondZ));
        return segments;
    }

    /// <summary>
    /// A line is skipped when its Z equals the last stored line's Z. This stops the even spacing or
    /// the fixed pairs from adding the same level twice, but only consecutive duplicates are
    /// caught.
    /// </summary>
    private void AddLevel(ref List<LineSegment> segments, Point start, Point end)
    {
        if (segments.Count == 0 || Compare.NE(segments[segments.Count - 1].Point1.Z, start.Z))
        {
            segments.Add(new LineSegment(start, end));
        }
    }

    /// <summary>
    /// The girder length is rounded down to a multiple of roundGirderLength unless that value is 0
    /// or 1, in which case the full available length is used. Example: distance 5230 with covers 25
    /// each leaves 5180, and rounding by 100 gives 5100 with a remainder of 80. That remainder is
    /// written to three attributes after Insert, and the result of Modify is returned.
    /// </summary>
    private bool InsertBracedGirder(Point start, Point end, Part part, double frontCover, double behindCover)
    {
        double distance = Distance.PointToPoint(start, end);
        double availableLength = distance - (frontCover + behindCover);
        int roundCount = (int)(availableLength / data.roundGirderLength);
        double girderLength = roundCount * data.roundGirderLength;
        if (Compare.ZR(data.roundGirderLength) || Compare.EQ(data.roundGirderLength, 1d))
        {
            girderLength = availableLength;
        }
        bool inserted = false;
        double remainder = distance - (frontCover + girderLength) - behindCover;
        // Lines shorter than bracedGirderMinLegth after rounding return false without touching the
        // model, so they also never reduce zone densities.
        if (!Compare.GE(girderLength, data.bracedGirderMinLegth))
        {
            return inserted;
        }
        Component component = new Component();
        component.Name = EmbeddedStrings.LookupString(14689);
        component.Number = BracedGirderComponentNumber;
        // The girders take the file the trial girder was measured with (for type 3 the table's file for the height).
        component.LoadAttributesFromFile(attributeFile);
        ComponentInput input = new ComponentInput();
        input.AddInputObject(part);
        input.AddOneInputPosition(start);
        input.AddOneInputPosition(end);
        component.SetComponentInput(input);
        inserted = component.Insert();
        if (!inserted)
        {
            return inserted;
        }
        component.SetAttribute(EmbeddedStrings.LookupString(14684), 1);
        component.SetAttribute(EmbeddedStrings.LookupString(14671), 0);
        component.SetAttribute(EmbeddedStrings.LookupString(14781), 0d);
        component.SetAttribute(EmbeddedStrings.LookupString(14772), 3);
        component.SetAttribute(EmbeddedStrings.LookupString(14755), 2);
        component.SetAttribute(EmbeddedStrings.LookupString(14737), 0);
        component.SetAttribute(EmbeddedStrings.LookupString(14723), 0d);
        component.SetAttribute(EmbeddedStrings.LookupString(14834), 0d);
        component.SetAttribute(EmbeddedStrings.LookupString(14816), 0d);
        component.SetAttribute(EmbeddedStrings.LookupString(14807), remainder);
        component.SetAttribute(EmbeddedStrings.LookupString(14784), remainder);
        component.SetAttribute(EmbeddedStrings.LookupString(14384), remainder);
        inserted = component.Modify();
        return inserted;
    }

    /// <summary>
    /// Inserts a throwaway component on the part between X -1000 and 1000, reads two attributes
    /// into the ref values, and deletes it. If Insert fails, the caller's defaults stay unchanged
    /// and nothing is left in the model.
    /// </summary>
    private void ReadGirderDimensions(Part part, ref double width, ref double barSize, string attributeFile)
    {
        Component component = new Component();
        component.Name = EmbeddedStrings.LookupString(14689);
        component.Number = BracedGirderComponentNumber;
        component.LoadAttributesFromFile(attributeFile);
        ComponentInput input = new ComponentInput();
        input.AddInputObject(part);
        input.AddOneInputPosition(new Point(-1000d, 0d, 0d));
        input.AddOneInputPosition(new Point(1000d, 0d, 0d));
        component.SetComponentInput(input);
        if (component.Insert())
        {
            component.GetAttribute(EmbeddedStrings.LookupString(14369), ref width);
            component.GetAttribute(EmbeddedStrings.LookupString(14353), ref barSize);
            component.Delete();
        }
    }
}
namespace CydeLia {
    /// <summary>
    /// The three-argument constructor sets both size numbers and the density. The two-argument one
    /// sets only the minimum size number and diameter, so any value not assigned keeps its default
    /// of zero until set through a property.
    /// </summary>
    public class CandidatePattern {
        private int _maxSizeNumber;
        private int _minSizeNumber;
        private double _density;
        private double _maxDiameter;
        private double _minDiameter;
        public CandidatePattern(int maxSizeNumber, int minSizeNumber, double density) {
            MaxSizeNumber = maxSizeNumber;
            MinSizeNumber = minSizeNumber;
            Density = density;
        }
        public CandidatePattern(int minSizeNumber, double minDiameter) {
            MinSizeNumber = minSizeNumber;
            MinDiameter = minDiameter;
        }
        public int MaxSizeNumber {
            get {
                return _maxSizeNumber;
            }
            set {
                _maxSizeNumber = value;
            }
        }
        public int MinSizeNumber {
            get {
                return _minSizeNumber;
            }
            set {
                _minSizeNumber = value;
            }
        }
        public double Density {
            get {
                return _density;
            }
            set {
                _density = value;
            }
        }
        public double MaxDiameter {
            get {
                return _maxDiameter;
            }
            set {
                _maxDiameter = value;
            }
        }
        public double MinDiameter {
            get {
                return _minDiameter;
            }
            set {
                _minDiameter = value;
            }
        }
    }
}
/// <summary>
/// Width and Height have protected setters, so outside code changes them only through SetDimension
/// or the constructors. Outline can be replaced freely.
/// </summary>
internal class ZoneOutline
{
    private double width;
    private double height;
    private Polygon outline;
    public double Width {
        get {
            return width;
        }
        protected set {
            width = value;
        }
    }
    public double Height
    {
        get
        {
            return height;
        }
        protected set
        {
            height = value;
        }
    }
    public Polygon Outline
    {
        get
        {
            return outline;
        }
        set
        {
            outline = value;
        }
    }
    public ZoneOutline(double zoneWidth, double zoneHeight, Polygon zoneOutline)
    {
        Width = zoneWidth;
        Height = zoneHeight;
        Outline = zoneOutline;
    }
    public ZoneOutline(double zoneWidth, Polygon zoneOutline)
    {
        Width = -1;
        Height = -1;
        Outline = zoneOutline;
    }
    /// <summary>
    /// Lets callers work with either axis through one flag: true selects Width and false selects
    /// Height. SetDimension follows the same convention.
    /// </summary>
    public double GetDimension(bool useWidth)
    {
        if (useWidth)
        {
            return Width;
        }
        return Height;
    }
    public void SetDimension(double value, bool useWidth)
    {
        if (useWidth)
        {
            Width = value;
        }
        else
        {
            Height = value;
        }
    }
}
