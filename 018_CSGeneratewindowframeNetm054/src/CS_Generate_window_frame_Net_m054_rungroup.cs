/*
 * Turns groups of frame members into model parts and draws their selection state on a form.
 * FrameBuilder holds the outer items that must all be occupied and the inner items that must all
 * be free. Its BuildOutline finds the bottom, right, top and left members and moves each inward by
 * half a parsed profile dimension. It intersects them to get four inner corners, inserts infill
 * beams chosen by the FrameSpec and a contour plate on those corners, and puts them in the first
 * item's assembly. FrameDrawer runs the same closure check on DrawSegment lists and paints an
 * inset rectangle, with an optional centred image, around the single polygon built from its
 * segments.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Point = Tekla.Structures.Geometry3d.Point;
/// <summary>
/// Wraps one candidate frame: the outer items that bound it and the inner items that lie inside it.
/// Instances get sequential ids from the static InstanceCounter.
/// </summary>
internal class FrameBuilder
{
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public FrameBuilder(List<FrameItem> a, List<FrameItem> c)
    {
        // Takes the current shared counter value and then increments it, so the first builder gets
        // 1, the next 2, and so on across all builders.
        InstanceId = InstanceCounter++;
        Items = a;
        innerItems = c;
    }
    #endregion
    #region Properties

    /// <summary>
    /// Property of field that says the frame's ID
    /// </summary>
    public int InstanceId { get; private set; }

    /// <summary>
    /// Property of field that says the frame's outer item collection
    /// </summary>
    public List<FrameItem> Items { get; private set; }
    #endregion
    #region Functions

    /// <summary>
    /// This function checks that every outer item is occupied and every inner item is free
    /// </summary>
    public bool IsClosed()
    {
        // Starts true, so an empty outer list passes this first stage and an empty inner list
        // passes the second.
        bool o = true;
        foreach (FrameItem a in Items)
        {
            // Each iteration overwrites the flag, and the loop stops at the first unoccupied item,
            // so the flag ends true only if every outer item is occupied.
            o = a.IsOccupied;
            if (!o) break;
        }
        // The inner items are checked only when all outer items passed. Here the flag is inverted,
        // so a single occupied inner item makes the whole frame count as not closed.
        if (o)
            foreach (FrameItem a in innerItems)
            {
                o = !a.IsOccupied;
                if (!o) break;
            }
        return o;
    }
    /// <summary>
    /// Matches by Id, not by reference, so two distinct FrameItem objects with the same Id count as
    /// the same member. Returns false for an empty Items list.
    /// </summary>
    public bool ContainsItem(FrameItem line)
    {
        bool isTrue = false;
        foreach (FrameItem a in Items)
            if (line.Id == a.Id)
            {
                isTrue = true;
                break;
            }
        return isTrue;
    }
    /// <summary>
    /// True as soon as any item of the other builder has an Id found in this builder's Items. An
    /// empty RG.Items gives false.
    /// </summary>
    public bool SharesItemWith(FrameBuilder RG)
    {
        bool ret = false;
        foreach (FrameItem a in RG.Items)
        {
            ret = ContainsItem(a);
            if (ret) break;
        }

        return ret;
    }
    /// <summary>
    /// Items must hold at least one horizontal and one non-horizontal item, because each of the
    /// four chosen items is dereferenced below.
    /// </summary>
    public void BuildOutline(FrameSpec a, BeamTemplate c, FrameGenerator d)
    {
        FrameItem bottomItem = null, rightItem = null, topItem = null, leftItem = null;
        // The extremes start at the opposite limits, so the first horizontal item becomes both top
        // and bottom, and the first vertical item both right and left. With only one horizontal
        // item, top and bottom are the same member.
        double maxX = double.MinValue, minX = double.MaxValue, maxY = double.MinValue, minY = double.MaxValue;
        foreach (FrameItem a2 in Items)
            if (a2.IsHorizontal)
            {
                // Compare.GT is strict, so for two horizontal items with equal midpoint Y the
                // earlier one in Items stays selected.
                if (Compare.GT(a2.MidPoint.Y, maxY))
                {
                    maxY = a2.MidPoint.Y;
                    topItem = a2;
                }
                if (Compare.LT(a2.MidPoint.Y, minY))
                {
                    minY = a2.MidPoint.Y;
                    bottomItem = a2;
                }
            }
            else
            {
                if (Compare.GT(a2.MidPoint.X, maxX))
                {
                    maxX = a2.MidPoint.X;
                    rightItem = a2;
                }
                if (Compare.LT(a2.MidPoint.X, minX))
                {
                    minX = a2.MidPoint.X;
                    leftItem = a2;
                }
            }

        // Each member line is moved toward the frame interior by half of the fourth parsed profile
        // value: bottom up in Y, top down, right to smaller X, left to larger X. Example: a bottom
        // member at Y = 0 with p[3] = 100 gives a bottom line at Y = 50.
        LineSegment bottom = new LineSegment(), right = new LineSegment(), top = new LineSegment(), left = new LineSegment();
        // Point1 and Point2 are copies of the part's start and end points, so shifting them leaves
        // the parts' own points unchanged.
        List<double> p = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(bottomItem.Part.Profile.ProfileString, bottomItem.Part.Position.Rotation);
        bottom.Point1 = new Point(bottomItem.Part.StartPoint);
        bottom.Point1.Y = bottom.Point1.Y + p[3] / 2;
        bottom.Point2 = new Point(bottomItem.Part.EndPoint);
        bottom.Point2.Y = bottom.Point2.Y + p[3] / 2;
        p = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(rightItem.Part.Profile.ProfileString, rightItem.Part.Position.Rotation);
        right.Point1 = new Point(rightItem.Part.StartPoint);
        right.Point1.X = right.Point1.X - p[3] / 2;
        right.Point2 = new Point(rightItem.Part.EndPoint);
        right.Point2.X = right.Point2.X - p[3] / 2;
        p = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(topItem.Part.Profile.ProfileString, topItem.Part.Position.Rotation);
        top.Point1 = new Point(topItem.Part.StartPoint);
        top.Point1.Y = top.Point1.Y - p[3] / 2;
        top.Point2 = new Point(topItem.Part.EndPoint);
        top.Point2.Y = top.Point2.Y - p[3] / 2;
        p = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(leftItem.Part.Profile.ProfileString, leftItem.Part.Position.Rotation);
        left.Point1 = new Point(leftItem.Part.StartPoint);
        left.Point1.X = left.Point1.X + p[3] / 2;
        left.Point2 = new Point(leftItem.Part.EndPoint);
        left.Point2.X = left.Point2.X + p[3] / 2;
        Line lineBot = new Line(bottom), lineRight = new Line(right), lineTop = new Line(top), lineLeft = new Line(left);
        // Intersecting the four offset lines gives the corners in the order bottom-left,
        // bottom-right, top-right, top-left. Point1 of each result is used as the corner from here
        // on.
        LineSegment lineSegment = Intersection.LineToLine(lineBot, lineLeft), lineSegment2 = Intersection.LineToLine(lineBot, lineRight), lineSegment3 = Intersection.LineToLine(lineTop, lineRight), lineSegment4 = Intersection.LineToLine(lineTop, lineLeft);
        // c.Profile must be a plain number in invariant format, because double.Parse throws on
        // anything else.
        double zcoord = double.Parse(c.Profile, System.Globalization.CultureInfo.InvariantCulture);
        // Position1 sets how far the beam points are raised in Z. 0 uses half the parsed value (a
        // profile of 20 gives 10). 2 replaces it with the fourth dimension of the FrameSpec beam
        // profile. 1, or any other value, keeps the full parsed value.
        if (d.Position1 == 0)
            zcoord = zcoord / 2;
        else if (d.Position1 == 2)
        {
            List<double> p2 = CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form.ProfileSelector.ParseProfileDimensions(a.BeamTemplate.Profile, a.BeamTemplate.Rotation);
            zcoord = p2[3];
        }
        // The corners are copied from the intersection results before Z is raised, so the segments
        // passed on to the contour plate keep their unraised Z.
        Point bottomLeft = new Point(lineSegment.Point1), bottomRight = new Point(lineSegment2.Point1), topRight = new Point(lineSegment3.Point1), topLeft = new Point(lineSegment4.Point1);
        bottomLeft.Z = bottomLeft.Z + zcoord;
        bottomRight.Z = bottomRight.Z + zcoord;
        topRight.Z = topRight.Z + zcoord;
        topLeft.Z = topLeft.Z + zcoord;
        // The side midpoints and the quarter points along the bottom and top edges are all derived
        // from the raised corners. The vertical joints use the quarter points and the point joints
        // use the midpoints.
        Point bottomMid = Geo.GetCenterPoint3D(bottomLeft, bottomRight), rightMid = Geo.GetCenterPoint3D(bottomRight, topRight), topMid = Geo.GetCenterPoint3D(topRight, topLeft), leftMid = Geo.GetCenterPoint3D(bottomLeft, topLeft), bottomQuarterLeft = Geo.GetCenterPoint3D(bottomLeft, bottomMid), bottomQuarterRight = Geo.GetCenterPoint3D(bottomRight, bottomMid), topQuarterRight = Geo.GetCenterPoint3D(topRight, topMid), topQuarterLeft = Geo.GetCenterPoint3D(topLeft, topMid);

        // Width and height are the bottom-left to bottom-right and bottom-left to top-left
        // distances. The arrow points scale with them. Example, width 1000 and height 2000:
        // arrowBottom sits 500 above the bottom midpoint, and its two head points sit 100 to each
        // side and a further 400 up.
        double width = Geo.GetDistanceBeetveenTwoPoints3D(bottomLeft, bottomRight), height = Geo.GetDistanceBeetveenTwoPoints3D(bottomLeft, topLeft);
        Point arrowBottom = Geo.GetCenterPoint3D(bottomLeft, bottomRight);
        arrowBottom.Y = arrowBottom.Y + height / 4;
        Point arrowBottomLeft = new Point(arrowBottom);
        arrowBottomLeft.X = arrowBottomLeft.X - width / 10;
        arrowBottomLeft.Y = arrowBottomLeft.Y + height / 5;
        Point arrowBottomRight = new Point(arrowBottom);
        arrowBottomRight.X = arrowBottomRight.X + width / 10;
        arrowBottomRight.Y = arrowBottomRight.Y + height / 5;
        // The right arrow point is a quarter of the width in from the right edge. Its head points
        // go another fifth of the width inward and a tenth of the height up and down. The top and
        // left arrows mirror the bottom and right ones.
        Point arrowRight = Geo.GetCenterPoint3D(bottomRight, topRight);
        arrowRight.X = arrowRight.X - width / 4;
        Point arrowRightLower = new Point(arrowRight);
        arrowRightLower.X = arrowRightLower.X - width / 5;
        arrowRightLower.Y = arrowRightLower.Y - height / 10;
        Point arrowRightUpper = new Point(arrowRight);
        arrowRightUpper.X = arrowRightUpper.X - width / 5;
        arrowRightUpper.Y = arrowRightUpper.Y + height / 10;
        Point arrowTop = Geo.GetCenterPoint3D(topRight, topLeft);
        arrowTop.Y = arrowTop.Y - height / 4;
        Point arrowTopRight = new Point(arrowTop);
        arrowTopRight.X = arrowTopRight.X + width / 10;
        arrowTopRight.Y = arrowTopRight.Y - height / 5;
        Point arrowTopLeft = new Point(arrowTop);
        arrowTopLeft.X = arrowTopLeft.X - width / 10;
        arrowTopLeft.Y = arrowTopLeft.Y - height / 5;
        Point arrowLeft = Geo.GetCenterPoint3D(bottomLeft, topLeft);
        arrowLeft.X = arrowLeft.X + width / 4;
        Point arrowLeftUpper = new Point(arrowLeft);
        arrowLeftUpper.X = arrowLeftUpper.X + width / 5;
        arrowLeftUpper.Y = arrowLeftUpper.Y + height / 10;
        Point arrowLeftLower = new Point(arrowLeft);
        arrowLeftLower.X = arrowLeftLower.X + width / 5;
        arrowLeftLower.Y = arrowLeftLower.Y - height / 10;
        // Collects the infill beams. insertBeam can return null, so entries are null-checked
        // before use.
        List<Beam> inserted = new List<Beam>();
        string userPropertyPartType = ResourceStrings.GetString(24961);
        string componentSide = ResourceStrings.GetString(25010);
        string userPropertyManufacturerData = a.Description;
        // The panel code depends on the panel type together with the top, side and corner choices,
        // and is empty for combinations without a code.
        string panelCode = getPanelCode(a);
        Assembly assembly;
        // The top joint lays diagonals from the lower corners to the top midpoint (Gable), from
        // the top corners down to the bottom midpoint (InvertedGable), or one bar between the side
        // midpoints (Horizontal).
        switch (a.Top)
        {
            case FrameSpec.TopJoint.Gable:
                inserted.Add(insertBeam(bottomLeft, topMid, a.BeamTemplate, d));
                inserted.Add(insertBeam(bottomRight, topMid, a.BeamTemplate, d));
                break;
            case FrameSpec.TopJoint.InvertedGable:
                inserted.Add(insertBeam(topLeft, bottomMid, a.BeamTemplate, d));
                inserted.Add(insertBeam(bottomMid, topRight, a.BeamTemplate, d));
                break;
            case FrameSpec.TopJoint.Horizontal:
                inserted.Add(insertBeam(leftMid, rightMid, a.BeamTemplate, d));
                break;
            case FrameSpec.TopJoint.None:
                break;
        }
        // PointLeft and PointRight run two diagonals from the corners on one side to the midpoint
        // of the opposite side. The Vertical options place one upright through the left or right
        // quarter points.
        switch (a.Side)
        {
            case FrameSpec.SideJoint.PointLeft:
                inserted.Add(insertBeam(bottomRight, leftMid, a.BeamTemplate, d));
                inserted.Add(insertBeam(leftMid, topRight, a.BeamTemplate, d));
                break;
            case FrameSpec.SideJoint.PointRight:
                inserted.Add(insertBeam(bottomLeft, rightMid, a.BeamTemplate, d));
                inserted.Add(insertBeam(rightMid, topLeft, a.BeamTemplate, d));
                break;
            case FrameSpec.SideJoint.VerticalLeft:
                inserted.Add(insertBeam(bottomQuarterLeft, topQuarterLeft, a.BeamTemplate, d));
                break;
            case FrameSpec.SideJoint.VerticalRight:
                inserted.Add(insertBeam(bottomQuarterRight, topQuarterRight, a.BeamTemplate, d));
                break;
            case FrameSpec.SideJoint.None:
                break;
        }
        // Each arrow is a shaft between two opposite arrow points plus two short head bars from
        // its tip. The ArrowDown and ArrowUp shafts both run from arrowBottom to arrowTop and
        // differ only in which end gets the head.
        switch (a.Corner)
        {
            case FrameSpec.CornerType.ArrowRight:
                inserted.Add(insertBeam(arrowLeft, arrowRight, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowRight, arrowRightLower, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowRight, arrowRightUpper, a.BeamTemplate, d));
                break;
            case FrameSpec.CornerType.ArrowLeft:
                inserted.Add(insertBeam(arrowLeft, arrowRight, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowLeft, arrowLeftLower, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowLeft, arrowLeftUpper, a.BeamTemplate, d));
                break;
            case FrameSpec.CornerType.ArrowDown:
                inserted.Add(insertBeam(arrowBottom, arrowTop, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowBottom, arrowBottomLeft, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowBottom, arrowBottomRight, a.BeamTemplate, d));
                break;
            case FrameSpec.CornerType.ArrowUp:
                inserted.Add(insertBeam(arrowBottom, arrowTop, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowTop, arrowTopLeft, a.BeamTemplate, d));
                inserted.Add(insertBeam(arrowTop, arrowTopRight, a.BeamTemplate, d));
                break;
            case FrameSpec.CornerType.None:
                break;
        }
        // The assembly is taken from the first outer item's part and is the target for every new
        // beam and the plate.
        assembly = Items[0].Part.GetAssembly();
        foreach (Beam firstBeam in inserted)
            if (firstBeam != null)
            {
                firstBeam.SetUserProperty(ResourceStrings.GetString(25007), userPropertyPartType);
                firstBeam.SetUserProperty(ResourceStrings.GetString(26192), componentSide);
                firstBeam.SetUserProperty(ResourceStrings.GetString(26177), userPropertyManufacturerData);
                firstBeam.SetUserProperty(ResourceStrings.GetString(26228), panelCode);

                // With IncludeSide set, each beam is added to the assembly and the assembly is
                // modified at once. Otherwise it is removed from it, so new parts join the frame's
                // assembly only on request.
                if (d.IncludeSide && assembly != null)
                {
                    assembly.Add(firstBeam);
                    assembly.Modify();
                }
                else if (assembly != null)
                {

                    assembly.Remove(firstBeam);
                    assembly.Modify();
                }
            }
        // The four corner segments are passed in bottom-left, bottom-right, top-right, top-left
        // order. The parameter names of makeContourPlate do not follow this order, so go by
        // position.
        makeContourPlate(a, c, d, assembly, userPropertyPartType, componentSide, userPropertyManufacturerData, panelCode, lineSegment, lineSegment2, lineSegment3, lineSegment4);
    }
    #endregion
    #region Functions

    /// <summary>
    /// This function creates a contour plate matched with the generated frame
    /// </summary>
    /// <param name="a">Window frame to get parameters</param>
    /// <param name="c">Plate parameters</param>
    /// <param name="d">Plotting parameter</param>
    /// <param name="ass">Assembly object</param>
    /// <param name="part">Part type property value</param>
    /// <param name="man">Side property value</param>
    /// <param name="manw">Description property value</param>
    /// <param name="paneld">Panel code property value</param>
    /// <param name="right">bottom left corner of the frame, as a line segment</param>
    /// <param name="bottom">bottom right corner of the frame, as a line segment</param>
    /// <param name="left">top right corner of the frame, as a line segment</param>
    /// <param name="top">top left corner of the frame, as a line segment</param>
    private static void makeContourPlate(FrameSpec a, BeamTemplate c, FrameGenerator d, Assembly ass, string part, string man, string manw, string paneld, LineSegment right, LineSegment bottom, LineSegment left, LineSegment top)
    {
        ContourPlate contour_plate = new ContourPlate();
        contour_plate.Class = c.Class;
        contour_plate.Material.MaterialString = c.Material;
        // A non-empty template name wins. Otherwise the name comes from the panel type. For a
        // panel type outside the three listed, Name keeps the ContourPlate default.
        if (c.Name != string.Empty)
            contour_plate.Name = c.Name;
        else if (a.Panel == FrameSpec.PanelType.Window)
            contour_plate.Name = ResourceStrings.GetString(26210);
        else if (a.Panel == FrameSpec.PanelType.Transom)
            contour_plate.Name = ResourceStrings.GetString(26220);
        else if (a.Panel == FrameSpec.PanelType.Mullion)
            contour_plate.Name = ResourceStrings.GetString(26217);

        contour_plate.PartNumber.Prefix = c.Prefix;
        contour_plate.PartNumber.StartNumber = c.StartNumber;
        contour_plate.Profile.ProfileString = c.Profile;
        // Uses the same Position1 mapping as insertBeam, so the plate and the beams share one
        // depth setting. Values outside 0 to 2 leave the default depth.
        if (d.Position1 == 0)
            contour_plate.Position.Depth = Position.DepthEnum.MIDDLE;
        else if (d.Position1 == 1)
            contour_plate.Position.Depth = Position.DepthEnum.FRONT;
        else if (d.Position1 == 2)
            contour_plate.Position.Depth = Position.DepthEnum.BEHIND;
        contour_plate.Position.DepthOffset = d.Position2;
        contour_plate.Contour.AddContourPoint(new ContourPoint(right.Point1, new Chamfer()));
        contour_plate.Contour.AddContourPoint(new ContourPoint(bottom.Point1, new Chamfer()));
        contour_plate.Contour.AddContourPoint(new ContourPoint(left.Point1, new Chamfer()));
        contour_plate.Contour.AddContourPoint(new ContourPoint(top.Point1, new Chamfer()));
        // User properties and assembly membership are applied only when Insert reports success.
        // The plate is added to the assembly whenever one exists, regardless of IncludeSide.
        if (contour_plate.Insert())
        {
            contour_plate.SetUserProperty(ResourceStrings.GetString(25057), c.PositionNumber);
            contour_plate.SetUserProperty(ResourceStrings.GetString(25007), part);
            contour_plate.SetUserProperty(ResourceStrings.GetString(26192), man);
            contour_plate.SetUserProperty(ResourceStrings.GetString(26177), manw);
            contour_plate.SetUserProperty(ResourceStrings.GetString(26228), paneld);
            if (ass != null)
            {
                ass.Add(contour_plate);
                ass.Modify();
            }
        }
    }
    /// <summary>
    /// Only specific combinations map to a code. For example, a Transom with no top joint and no
    /// corner gets a code only for one of the four side options. Every unmatched case returns
    /// string.Empty.
    /// </summary>
    private static string getPanelCode(FrameSpec a)
    {
        string ret = string.Empty;
        if (a.Panel == FrameSpec.PanelType.Window && a.Top == FrameSpec.TopJoint.None && a.Side == FrameSpec.SideJoint.None && a.Corner == FrameSpec.CornerType.None)
            ret = ResourceStrings.GetString(26128);
        else if (a.Panel == FrameSpec.PanelType.Transom)
        {
            if (a.Top == FrameSpec.TopJoint.None && a.Corner == FrameSpec.CornerType.None)
            {
                if (a.Side == FrameSpec.SideJoint.PointLeft)
                    ret = ResourceStrings.GetString(26141);
                else if (a.Side == FrameSpec.SideJoint.PointRight)
                    ret = ResourceStrings.GetString(26113);
                else if (a.Side == FrameSpec.SideJoint.VerticalLeft)
                    ret = ResourceStrings.GetString(26164);
                else if (a.Side == FrameSpec.SideJoint.VerticalRight)
                    ret = ResourceStrings.GetString(26169);
            }
        }
        else if (a.Panel == FrameSpec.PanelType.Mullion)
        {
            // For Mullion, a side joint combined with an arrow corner, or any unlisted top joint
            // and side combination, also falls through to the empty result.
            if (a.Top == FrameSpec.TopJoint.None)
            {
                if (a.Side == FrameSpec.SideJoint.None)
                {
                    if (a.Corner == FrameSpec.CornerType.ArrowRight)
                        ret = ResourceStrings.GetString(26157);
                    else if (a.Corner == FrameSpec.CornerType.ArrowLeft)
                        ret = ResourceStrings.GetString(26335);
                    else if (a.Corner == FrameSpec.CornerType.ArrowDown)
                        ret = ResourceStrings.GetString(26304);
                    else if (a.Corner == FrameSpec.CornerType.ArrowUp)
                        ret = ResourceStrings.GetString(26357);
                }
                else if (a.Side == FrameSpec.SideJoint.PointLeft && a.Corner == FrameSpec.CornerType.None)
                    ret = ResourceStrings.GetString(26342);
                else if (a.Side == FrameSpec.SideJoint.PointRight && a.Corner == FrameSpec.CornerType.None)
                    ret = ResourceStrings.GetString(26346);
            }
            else if (a.Top == FrameSpec.TopJoint.Gable)
            {
                if (a.Side == FrameSpec.SideJoint.None)
                {
                    if (a.Corner == FrameSpec.CornerType.None)
                        ret = ResourceStrings.GetString(26257);
                    else if (a.Corner == FrameSpec.CornerType.ArrowRight)
                        ret = ResourceStrings.GetString(26269);
                    else if (a.Corner == FrameSpec.CornerType.ArrowLeft)
                        ret = ResourceStrings.GetString(26251);
                }
                else if (a.Side == FrameSpec.SideJoint.PointLeft && a.Corner == FrameSpec.CornerType.None)
                    ret = ResourceStrings.GetString(26296);
                else if (a.Side == FrameSpec.SideJoint.PointRight && a.Corner == FrameSpec.CornerType.None)
                    ret = ResourceStrings.GetString(26281);
            }
            else if (a.Top == FrameSpec.TopJoint.InvertedGable && a.Side == FrameSpec.SideJoint.None && a.Corner == FrameSpec.CornerType.None)
                ret = ResourceStrings.GetString(26457);
            else if (a.Top == FrameSpec.TopJoint.Horizontal && a.Side == FrameSpec.SideJoint.None && a.Corner == FrameSpec.CornerType.None)
                ret = ResourceStrings.GetString(26432);
        }
        return ret;
    }

    /// <summary>
    /// This function creates a beam
    /// </summary>
    /// <param name="d">Point start</param>
    /// <param name="o">Point end</param>
    /// <param name="c">Beam definitions</param>
    /// <param name="m">Plotting properties</param>
    /// <returns>Beam object, or null when the points are equal</returns>
    private static Beam insertBeam(Point d, Point o, BeamTemplate c, FrameGenerator m)
    {
        Beam b = null;
        if (d != o)
        {
            // New Point copies keep the beam independent of the shared corner and midpoint
            // objects, which are reused for several beams.
            b = new Beam { StartPoint = new Point(d), EndPoint = new Point(o) };
            b.Class = c.Class;
            b.Material.MaterialString = c.Material;
            b.Name = c.Name;
            b.PartNumber.Prefix = c.Prefix;
            b.PartNumber.StartNumber = c.StartNumber;
            b.Profile.ProfileString = c.Profile;
            // 0 maps to MIDDLE, 1 to FRONT and 2 to BEHIND. Any other value leaves the beam's
            // default depth. DepthOffset is always taken from Position2.
            if (m.Position1 == 0)
                b.Position.Depth = Position.DepthEnum.MIDDLE;
            else if (m.Position1 == 1)
                b.Position.Depth = Position.DepthEnum.FRONT;
            else if (m.Position1 == 2)
                b.Position.Depth = Position.DepthEnum.BEHIND;
            b.Position.DepthOffset = m.Position2;
            // The result of Insert is not checked, and the position-number property is set either
            // way.
            b.Insert();
            b.SetUserProperty(ResourceStrings.GetString(25057), c.PositionNumber);
        }
        return b;
    }

    #endregion
    #region Static

    /// <summary>
    /// Shared by every FrameBuilder and separate from FrameDrawer's counter. Each constructor reads
    /// it and then increments it.
    /// </summary>
    public static int InstanceCounter = 1;

    #endregion
    #region Private Fields

    /// <summary>
    /// Member variable of the frame's inner item collection
    /// </summary>
    private List<FrameItem> innerItems;

    #endregion
}
/// <summary>
/// The drawing-side counterpart of FrameBuilder, working on DrawSegment lists and painting onto a
/// Graphics object. It can also push an image into its owning PictureBox.
/// </summary>
internal class FrameDrawer
{
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public FrameDrawer(List<DrawSegment> a, List<DrawSegment> c, PictureBox d)
    {
        // Numbered from its own static counter, independent of FrameBuilder ids.
        InstanceId = InstanceCounter++;
        Items = a;
        inner_ssl = c;
        draw_pb = d;
    }

    #endregion
    #region Properties

    /// <summary>
    /// Property of field that says the frame's ID
    /// </summary>
    public int InstanceId { get; private set; }

    /// <summary>
    /// Property of field that says the frame's outer segment collection
    /// </summary>
    public List<DrawSegment> Items { get; private set; }

    #endregion
    #region Functions

    /// <summary>
    /// This function draws the selected contour as a selection line over it
    /// </summary>
    /// <param name="a">Graphics object</param>
    /// <param name="c">Image drawn in the middle</param>
    public void DrawFrame(Graphics a, Image c)
    {
        // Converts the outer segments into geometry segments and builds polygons from them. The
        // frame is drawn only if they form exactly one polygon.
        PolygonOperation.CreatePolygons creator = new PolygonOperation.CreatePolygons();
        List<LineSegment> segments = new List<LineSegment>();
        foreach (DrawSegment r in Items) segments.Add(new LineSegment(new Point(r.StartPoint), new Point(r.EndPoint)));
        {
            List<Polygon> polygons = new List<Polygon>();
            creator.Create(segments, ref polygons);
            {
                int margin = 5;
                // The pen width doubles as the inset margin. The pen is orange when an image is
                // supplied and gray when it is null.
                Pen pen = new Pen(Color.Orange, margin);
                if (c == null) pen = new Pen(Color.Gray, margin);
                {
                    {
                        Point center;
                        System.Drawing.Point bottomLeft, bottomRight, topRight;
                        {
                            if (polygons.Count == 1)
                            {
                                Point max, min;
                                max = new Point(double.MinValue, double.MinValue);
                                min = new Point(double.MaxValue, double.MaxValue);
                                // Finds the bounding box of the polygon's points. GE and LE also
                                // accept equal values, so ties just reassign the same coordinate.
                                foreach (Point h in polygons[0].Points)
                                {
                                    if (Compare.GE(h.X, max.X)) max.X = h.X;
                                    if (Compare.GE(h.Y, max.Y)) max.Y = h.Y;
                                    if (Compare.LE(h.X, min.X)) min.X = h.X;
                                    if (Compare.LE(h.Y, min.Y)) min.Y = h.Y;
                                }

                                center = Geo.GetCenterPoint3D(min, max);
                                // Convert.ToInt32 rounds to the nearest integer, with halves going
                                // to the even value. With an image, the draw position is moved
                                // back by half its size so the image is centred on the box.
                                // Example: centre (100, 80) and a 40 by 20 image give (80, 70).
                                System.Drawing.Point imagePoint = new System.Drawing.Point(Convert.ToInt32(center.X), Convert.ToInt32(center.Y));
                                if (c != null)
                                {
                                    imagePoint.X = imagePoint.X - (c.Width / 2);
                                    imagePoint.Y = imagePoint.Y - (c.Height / 2);
                                }

                                bottomLeft = new System.Drawing.Point(Convert.ToInt32(min.X), Convert.ToInt32(min.Y));
                                bottomRight = new System.Drawing.Point(Convert.ToInt32(max.X), Convert.ToInt32(min.Y));
                                topRight = new System.Drawing.Point(Convert.ToInt32(max.X), Convert.ToInt32(max.Y));
                                System.Drawing.Point topLeft = new System.Drawing.Point(Convert.ToInt32(min.X), Convert.ToInt32(max.Y));
                                // Each corner moves 5 pixels toward the box centre, so the
                                // 5-pixel-wide outline stays inside the polygon's bounds.
                                bottomLeft.X = bottomLeft.X + margin;
                                bottomLeft.Y = bottomLeft.Y + margin;
                                bottomRight.X = bottomRight.X - margin;
                                bottomRight.Y = bottomRight.Y + margin;
                                topRight.X = topRight.X - margin;
                                topRight.Y = topRight.Y - margin;
                                topLeft.X = topLeft.X + margin;
                                topLeft.Y = topLeft.Y - margin;
                                a.DrawLine(pen, bottomLeft, bottomRight);
                                a.DrawLine(pen, bottomRight, topRight);
                                a.DrawLine(pen, topRight, topLeft);
                                a.DrawLine(pen, topLeft, bottomLeft);
                                if (c != null) a.DrawImage(c, imagePoint.X, imagePoint.Y);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This function checks that every outer segment is occupied and every inner segment is free
    /// </summary>
    public bool IsClosed()
    {
        // Uses the same rule as FrameBuilder.IsClosed: every outer segment must be occupied and
        // every inner segment free, and empty lists pass.
        bool result = true;
        foreach (DrawSegment item in Items)
            if (!(result = item.IsOccupied)) break;
        if (result)
            foreach (DrawSegment item in inner_ssl)
                if (!(result = !item.IsOccupied)) break;
        return result;
    }
    /// <summary>
    /// Uses reference identity, not coordinates. Every outer segment of g must be one of this
    /// frame's outer or inner segment objects. An empty g.Items gives true, and the loop stops at
    /// the first segment not found.
    /// </summary>
    public bool ContainsAll(FrameDrawer g)
    {
        bool IsTrue = true;
        bool found;
        foreach (DrawSegment other in g.Items)
        {
            found = false;
            foreach (DrawSegment item in Items)
            {
                found = ReferenceEquals(other, item);
                if (found) break;
            }
            if (!found)
            {
                foreach (DrawSegment item in inner_ssl)
                {
                    found = ReferenceEquals(other, item);
                    if (found) break;
                }
            }
            IsTrue &= found;
            if (!IsTrue) break;
        }

        return IsTrue;
    }
    /// <summary>
    /// Does nothing when the frame was built without a PictureBox.
    /// </summary>
    public void SetImage(Image a)
    {
        if (draw_pb != null) draw_pb.Image = a;
    }

    #endregion
    #region Static

    /// <summary>
    /// Shared by every FrameDrawer. The first instance gets 1.
    /// </summary>
    public static int InstanceCounter = 1;

    #endregion
    #region Private Fields

    /// <summary>
    /// Member variable of the frame's inner segment collection
    /// </summary>
    private List<DrawSegment> inner_ssl;

    /// <summary>
    /// Member variable of the frame's container picturebox
    /// </summary>
    private PictureBox draw_pb;

    #endregion
}
