/*
 * Lays out the bricks of a masonry wall as 2D rectangles in a vertical plane, trims them to the
 * wall outline and its openings, and inserts each brick into the model as a contour plate or as a
 * surface of the wall. GenerateBricks drives the whole run: it builds a cutting plane, fills each
 * layer's Bricks list with one of two layout routines, post-processes each list (trim, dedupe,
 * sort by X, name), and then creates model objects. Layers and course layouts are paired by
 * matching LayerName against the layer's Layer. MortarWidth on a layer may be widened during
 * layout, and corner bricks are recorded by index for the plate stage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;

using pelnovel;
using TelbeTec;

/// <summary>
/// Builds the bricks for each layer of one wall. The constructor stores the model, the course
/// layouts, the Y offset and the Z rotation, and GenerateBricks is the only entry point shown.
/// </summary>
internal class BrickWallBuilder2
{
    /// <summary>
    /// Y coordinate every generated brick outline starts on. ReplaceBricks writes its negative as Z
    /// when new pieces replace trimmed bricks.
    /// </summary>
    double offest = 0.0;
    TSM.Model model;
    /// <summary>
    /// Per-layer course settings. They are looked up by LayerName equal to BrickLayerData.Layer
    /// wherever a layer's layout is needed.
    /// </summary>
    List<CourseLayout> courseLayouts;
    /// <summary>
    /// Wall rotation in degrees. A non-zero value tilts the cutting plane, and GetBrickAngle
    /// normalises it into a brick property.
    /// </summary>
    double partRotationZ;
    /// <summary>
    /// True when the wall returned the group user property. Each created plate or surface then gets
    /// groupID as the same property.
    /// </summary>
    bool IGNORE_GROUPING = false;
    /// <summary>
    /// Filled by the wall's GetUserProperty call through ref. It is only written to bricks when
    /// IGNORE_GROUPING is true.
    /// </summary>
    int groupID;

    internal BrickWallBuilder2(TSM.Model currentModel, List<CourseLayout> layouts, double _offest, double _RotationZ)
    {
        this.model = currentModel;
        this.courseLayouts = layouts;
        this.offest = _offest;
        IGNORE_GROUPING = false;
        groupID = 0;
        partRotationZ = _RotationZ;
    }

    /// <summary>
    /// Main method for create bricks model objects
    /// </summary>
    internal void GenerateBricks(List<BrickLayerData> BricksLayersData, TSM.Part Wall, bool simplerVersion = false)
    {
        // Working copy of one layer's brick list during the detail pass. It holds the same list
        // object as layer.Bricks until DetailBricksOffset could replace it through ref.
        List<List<TSG.Point>> bricks = new List<List<TSG.Point>>();

        // remember whether the wall already carries a group id
        IGNORE_GROUPING = Wall.GetUserProperty(ResourceStringLoader.LookUpString(27589), ref groupID);

        // The shape polygons, layer bounds and windows of every layer are registered with one
        // SetPlane. The brick layout and the detail pass below both run between its Begin and End.
        pelnovel.SetPlane setPl = new pelnovel.SetPlane(this.model);
        BricksLayersData.ForEach(delegate(BrickLayerData l) { setPl.AddList(l.ShapePolygons); });
        BricksLayersData.ForEach(delegate(BrickLayerData l) { setPl.AddPoints(new TSG.Point[] { l.Maximum, l.Minimum }); });
        BricksLayersData.ForEach(delegate(BrickLayerData l) { setPl.AddList(l.Windows); });

        // With partRotationZ equal to zero this returns a default coordinate system and leaves the
        // layer bounds alone. Otherwise it also rewrites Minimum and Maximum of all layers to the
        // bounds measured in the tilted system.
        TSG.CoordinateSystem cuttingPlane = CreateBricksCuttingPlane(setPl, BricksLayersData);

        // The layout pass runs over all layers first. Only after that does the detail pass trim,
        // dedupe and name the bricks, so every layer is laid out before any is cut.
        setPl.Begin(cuttingPlane);
        {
            foreach (BrickLayerData layer in BricksLayersData)
            {
                // Bond values ordered after NEPARNI use the end-piece layout of the matching
                // course layout. The rest use the column walk of CreateAllBricks. If Find returns
                // no layout, the resulting exception is caught here and that layer simply gets no
                // new bricks.
                try
                {
                    // courses with bonded ends
                    if (layer.BrickType > Layout.BrickBond.NEPARNI)
                    {
                        layer.Bricks.AddRange(this.CreateAllBricksCollides(layer.Minimum, layer.Maximum, layer,
                            courseLayouts.Find(delegate(CourseLayout b) { return b.LayerName.Equals(layer.Layer); })));
                    }
                    else
                    {
                        layer.Bricks.AddRange(this.CreateAllBricks(layer.Minimum, layer.Maximum, layer));
                    }
                }
                catch (Exception e)
                {
                    // An exception in one layer is swallowed, so the loop continues with the next
                    // layer and the failing layer keeps whatever bricks it had before.
                    e.ToString();
                }
            }

            // details
            foreach (BrickLayerData layer in BricksLayersData)
            {
                try
                {
                    // Order matters in this block. Trimming can split bricks into duplicates,
                    // RemoveBricks drops those, and sorting by smallest X makes list indexes run
                    // left to right before AddBrickNames records corner bricks by index.
                    bricks = layer.Bricks;

                    // detail offset
                    this.DetailBricksOffset(layer, ref bricks, Wall);

                    layer.Bricks = bricks;

                    this.RemoveBricks(layer);

                    // Each brick is keyed by the smallest X of its outline. The list is replaced
                    // by a new ordered list, so indexes stored later in CornerBrickIndexes refer
                    // to this order.
                    layer.Bricks = layer.Bricks.OrderBy(b => b.Min(p => p.X)).ToList();

                    this.AddBrickNames(layer, Wall);
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }

            // Either path reads the same Bricks, BrickNames and CornerBrickIndexes that the detail
            // pass just filled.
            if (simplerVersion)
            {
                this.CreateBrickSurfaces(BricksLayersData, Wall);
            }
            else
            {
                this.CreateBrickPlates(BricksLayersData, Wall);
            }
        }
        setPl.End();
    }

    /// <summary>
    /// Add bricks to model as contour plates and put them into the wall assembly
    /// </summary>
    /// <param name="BricksLayersData">Layer Settings for user</param>
    /// <param name="Wall">Model wall</param>
    private void CreateBrickPlates(List<BrickLayerData> BricksLayersData, TSM.Part Wall)
    {
        // Each layer gets its own parts list and its own two corner lists. plates1 collects corner
        // bricks found at the right limit and plates2 those at the left, as sorted by
        // CreateBrickPlate.
        foreach (BrickLayerData layerData in BricksLayersData)
        {
            List<TSM.Part> parts = new List<TSM.Part>();
            // If no course layout matches the layer, layout is null and the corner and class steps
            // below would fail on it, because no exception handling surrounds this method.
            CourseLayout layout = courseLayouts.Find(delegate(CourseLayout b) { return b.LayerName.Equals(layerData.Layer); });
            List<TSM.ContourPlate> plates1 = new List<TSM.ContourPlate>();
            List<TSM.ContourPlate> plates2 = new List<TSM.ContourPlate>();

            for (int i = 0; i < layerData.Bricks.Count; i++)
            {
                // A brick whose Insert fails is skipped inside CreateBrickPlate and never reaches
                // parts.
                this.CreateBrickPlate(layerData, layout, i, plates1, plates2, parts);
            }

            // Corner pieces are created after all bricks of the layer exist, because they need the
            // inserted corner plates and their contours.
            this.CreateCornerParts(layerData, layout, plates1, plates2, parts);

            // Joining the assembly comes before setting classes. Each part is then modified once
            // more with its size-based class.
            this.AddPartsToAssembly(Wall, parts);

            // Every entry in parts is a ContourPlate, since both CreateBrickPlate and
            // CreateCornerPlate only add contour plates, so this cast holds.
            foreach (TSM.ContourPlate plate in parts)
            {
                plate.Class = this.GetClassForPlate(layerData, layout.Codes, plate);
                plate.Modify();
            }
        }
    }

    /// <summary>
    /// Add bricks to model as surfaces of the wall
    /// </summary>
    /// <param name="BricksLayersData">Layer Settings for user</param>
    /// <param name="Wall">Model wall</param>
    private void CreateBrickSurfaces(List<BrickLayerData> BricksLayersData, TSM.Part Wall)
    {
        // No parts list or assembly step exists here. Each brick becomes a surface attached to the
        // wall through CreateBrickSurface.
        foreach (BrickLayerData layerData in BricksLayersData)
        {
            CourseLayout layout = courseLayouts.Find(delegate(CourseLayout b) { return b.LayerName.Equals(layerData.Layer); });
            List<TSM.ContourPlate> plates1 = new List<TSM.ContourPlate>();
            List<TSM.ContourPlate> plates2 = new List<TSM.ContourPlate>();

            for (int i = 0; i < layerData.Bricks.Count; i++)
            {
                this.CreateBrickSurface(layerData, layout, i, plates1, plates2, Wall);
            }
        }
    }

    /// <summary>
    /// Set depth of contour plate by orientation of its polygon
    /// </summary>
    /// <param name="plate">Model plate</param>
    /// <param name="points">Contour plate (brick)</param>
    private void CreateContourPlate(TSM.ContourPlate plate, List<TSG.Point> points)
    {
        // The plane used has global X as its X axis and global Z as its Y axis, which is the plane
        // the brick outlines are drawn in.
        TSG.Vector xAxis = new TSG.Vector(1, 0, 0);
        TSG.Vector zAxis = new TSG.Vector(0, 0, 1);

        bool bPositiveFlag = false;
        TSG.Point newOrigin = new TSG.Point(0, 0, 0);
        pelnovel.SetPlane setPl = new pelnovel.SetPlane(this.model);
        setPl.AddList(points);
        setPl.Begin(new TSG.CoordinateSystem(newOrigin, xAxis, zAxis));
        {
            // The orientation test runs on the points as seen between Begin and End of this plane.
            // A true result sets depth FRONT and false sets BEHIND, so the winding direction of
            // the outline decides which side of the outline the plate thickness goes.
            bPositiveFlag = pelnovel.PolygonOperation.GetPolygonOrientation(points);
        }
        setPl.End();

        if (bPositiveFlag)
        {
            plate.Position.Depth = TSM.Position.DepthEnum.FRONT;
        }
        else
        {
            plate.Position.Depth = TSM.Position.DepthEnum.BEHIND;
        }
    }

    /// <summary>
    /// Remove duplicated bricks
    /// </summary>
    /// <param name="blLayer">Bricks layer data for any user</param>
    private void RemoveBricks(BrickLayerData blLayer)
    {
        // Scans from the end toward the start. A brick is removed when an earlier brick has the
        // same point count and equal points in the same order, so the first copy in list order
        // survives. Removing index i while walking downward leaves the lower indexes still to be
        // checked unchanged.
        for (int i = blLayer.Bricks.Count - 1; i >= 0; i--)
        {
            for (int j = i - 1; j >= 0; j--)
            {
                // Outlines with different point counts can never match point by point, so they are
                // skipped without comparing points.
                if (blLayer.Bricks[i].Count != blLayer.Bricks[j].Count)
                {
                    continue;
                }

                // Stays true only if every pair of points at the same position compares equal. The
                // same corners listed from a different starting point do not count as a duplicate.
                bool exit = true;
                for (int k = 0; k < blLayer.Bricks[i].Count; k++)
                {
                    if (!pelnovel.Geo.CompareTwoPoints3D(blLayer.Bricks[i][k], blLayer.Bricks[j][k]))
                    {
                        exit = false;
                        break;
                    }
                }

                if (exit)
                {
                    // After removing brick i there is nothing left to compare it with, so the
                    // inner loop ends.
                    blLayer.Bricks.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Add brick name for all bricks in layer
    /// </summary>
    /// <param name="layerData">Data settings for any user</param>
    /// <param name="Wall">Main wall model</param>
    private void AddBrickNames(BrickLayerData layerData, TSM.Part Wall)
    {
        // One name per brick is appended, so BrickNames lines up with Bricks by index only when
        // BrickNames starts out empty.
        foreach (List<TSG.Point> brick in layerData.Bricks)
        {
            layerData.BrickNames.Add(layerData.BrickName);
        }

        // Add corner brick names
        if (layerData.RightBrickShape == 1 || layerData.LeftBrickShape == 1)
        {
            // The wall's solid extents are needed to tell whether a layer end coincides with the
            // wall end.
            TSG.Point maximumPartPoint = null;
            TSG.Point minimumPartPoint = null;
            List<TSG.Point> horPoints = null;
            Wall.Select();
            maximumPartPoint = Wall.GetSolid().MaximumPoint;
            minimumPartPoint = Wall.GetSolid().MinimumPoint;

            // These X limits mark one mortar width inside each end of the layer bounds. A brick
            // with two or more points within that band touches that end.
            double rightMax = layerData.Maximum.X - layerData.MortarWidth;
            double leftMax = layerData.Minimum.X + layerData.MortarWidth;

            for (int i = 0; i < layerData.Bricks.Count; i++)
            {
                List<TSG.Point> leftBrick = layerData.Bricks[i];

                // leftMax minus MortarWidth equals Minimum.X, so this checks that the wall solid
                // starts exactly at the layer's left bound. Example: with Minimum.X 0 and
                // MortarWidth 10, points at X up to 10 count as at the left end.
                if (layerData.RightBrickShape == 1 && Compare.EQ(minimumPartPoint.X, leftMax - layerData.MortarWidth))
                {
                    // Requiring more than one point means a whole vertical edge lies in the band,
                    // not just one corner.
                    horPoints = leftBrick.FindAll(delegate(TSG.Point a) { return Compare.LE(a.X, leftMax); });

                    if (horPoints.Count > 1)
                    {
                        layerData.BrickNames[i] = layerData.CornerBrickName;
                        layerData.CornerBrickIndexes.Add(i);
                    }
                }

                // rightMax plus MortarWidth equals Maximum.X, so this checks that the wall solid
                // ends exactly at the layer's right bound. A brick can be recorded by both checks,
                // and then its index appears twice.
                if (layerData.LeftBrickShape == 1 && Compare.EQ(maximumPartPoint.X, rightMax + layerData.MortarWidth))
                {
                    horPoints = leftBrick.FindAll(delegate(TSG.Point a) { return Compare.GE(a.X, rightMax); });

                    if (horPoints.Count > 1)
                    {
                        layerData.BrickNames[i] = layerData.CornerBrickName;
                        layerData.CornerBrickIndexes.Add(i);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Create all bricks of a course whose ends are bonded, using the end pieces of the course layout.
    /// </summary>
    /// <param name="point1">Left point for brick layer</param>
    /// <param name="point2">Right point for brick layer</param>
    /// <param name="layout">User setting for the course</param>
    /// <returns>A collection of points to build a brick</returns>
    private List<List<TSG.Point>> CreateAllBricksCollides(TSG.Point point1, TSG.Point point2, BrickLayerData layerData, CourseLayout layout)
    {
        // Each course pair is laid out as fixed columns: two end pieces at one end, one at the
        // other, a rest piece that absorbs the leftover length, and count full bricks. Lower
        // courses start at point1.Z and upper courses one course step higher, and every column
        // repeats every second course.
        List<List<TSG.Point>> points = new List<List<TSG.Point>>();
        // One course height plus one bed joint is the vertical distance between a lower and an
        // upper course.
        double courseStep = layerData.Heigth + layerData.MortarHeight;
        double lowerRest, upperRest;
        int lowerCount, upperCount;
        TSG.Point lowerPoint, upperPoint;

        // For UP_DOWN and TWO the upper course uses lengths A, B, C and the lower course uses D,
        // E, F. The other bonds swap the two triples.
        if (layout.BrickType == Layout.BrickBond.UP_DOWN || layout.BrickType == Layout.BrickBond.TWO)
        {
            // AdjustMortarWidth widens layerData.MortarWidth and returns true whenever a rest came
            // out longer than a brick. The rests and counts are then recomputed with the wider
            // joint until it returns false.
            do
            {
                upperRest = this.GetRestLength(layout.UpperLengthA, layout.UpperLengthB, layout.UpperLengthC, layerData, point2.X - point1.X, out upperCount);
                lowerRest = this.GetRestLength(layout.UpperLengthD, layout.UpperLengthE, layout.UpperLengthF, layerData, point2.X - point1.X, out lowerCount);
            }
            while (this.AdjustMortarWidth(layerData, layout, lowerRest, upperRest, lowerCount, upperCount));

            // UP_DOWN puts two end pieces (D/A, then E/B) at the right end and F/C at the left.
            // The rest piece follows F/C, and the full bricks follow the rest.
            if (layout.BrickType == Layout.BrickBond.UP_DOWN)
            {
                // The right-most piece ends exactly at point2.X, because its start is point2.X
                // minus its own length.
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthD, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthA, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthD, layout.UpperLengthA, point2);

                // The second piece ends one mortar joint left of the first. Example: point2.X
                // 3000, D 120, MortarWidth 10, E 240 gives a start of 3000 - 120 - 10 - 240 =
                // 2630.
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthD - layerData.MortarWidth - layout.UpperLengthE, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthA - layerData.MortarWidth - layout.UpperLengthB, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthE, layout.UpperLengthB, point2);

                // The left end piece starts at point1 itself. Its upper course sits one course
                // step above.
                lowerPoint = new TSG.Point(point1);
                upperPoint = new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthF, layout.UpperLengthC, point2);

                // The rest piece starts one joint after the left end piece, and its length differs
                // between the lower and upper course.
                lowerPoint = new TSG.Point(point1.X + layout.UpperLengthF + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(point1.X + layout.UpperLengthC + layerData.MortarWidth, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, lowerRest, upperRest, point2);

                // The first full brick of each course starts one joint after that course's rest
                // piece. AddFullBricks continues from here.
                lowerPoint = new TSG.Point(lowerPoint.X + lowerRest + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(upperPoint.X + upperRest + layerData.MortarWidth, offest, point1.Z + courseStep);
            }
            else
            {
                // TWO puts one end piece (F/C) at the right end and the rest piece directly left
                // of it. The left end gets D/A followed by E/B, and the full bricks come after
                // E/B.
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthF, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthC, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthF, layout.UpperLengthC, point2);

                // The rest piece ends one joint left of the right end piece, so its start
                // subtracts the end length, the joint and the rest.
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthF - layerData.MortarWidth - lowerRest, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthC - layerData.MortarWidth - upperRest, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, lowerRest, upperRest, point2);

                lowerPoint = new TSG.Point(point1);
                upperPoint = new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthD, layout.UpperLengthA, point2);

                lowerPoint = new TSG.Point(point1.X + layout.UpperLengthD + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(point1.X + layout.UpperLengthA + layerData.MortarWidth, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthE, layout.UpperLengthB, point2);

                lowerPoint = new TSG.Point(lowerPoint.X + layout.UpperLengthE + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(upperPoint.X + layout.UpperLengthB + layerData.MortarWidth, offest, point1.Z + courseStep);
            }
        }
        else
        {
            // Same convergence loop as above, with the lower course on A, B, C and the upper
            // course on D, E, F.
            do
            {
                lowerRest = this.GetRestLength(layout.UpperLengthA, layout.UpperLengthB, layout.UpperLengthC, layerData, point2.X - point1.X, out lowerCount);
                upperRest = this.GetRestLength(layout.UpperLengthD, layout.UpperLengthE, layout.UpperLengthF, layerData, point2.X - point1.X, out upperCount);
            }
            while (this.AdjustMortarWidth(layerData, layout, lowerRest, upperRest, lowerCount, upperCount));

            // DOWN_UP mirrors UP_DOWN with the course roles swapped: A/D and B/E at the right end,
            // C/F at the left, then rest pieces, then full bricks.
            if (layout.BrickType == Layout.BrickBond.DOWN_UP)
            {
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthA, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthD, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthA, layout.UpperLengthD, point2);

                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthA - layerData.MortarWidth - layout.UpperLengthB, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthD - layerData.MortarWidth - layout.UpperLengthE, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthB, layout.UpperLengthE, point2);

                lowerPoint = new TSG.Point(point1);
                upperPoint = new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthC, layout.UpperLengthF, point2);

                lowerPoint = new TSG.Point(point1.X + layout.UpperLengthC + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(point1.X + layout.UpperLengthF + layerData.MortarWidth, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, lowerRest, upperRest, point2);

                lowerPoint = new TSG.Point(lowerPoint.X + lowerRest + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(upperPoint.X + upperRest + layerData.MortarWidth, offest, point1.Z + courseStep);
            }
            else
            {
                // The remaining bonds mirror TWO: C/F at the right end with the rest piece left of
                // it, and A/D then B/E at the left.
                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthC, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthF, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthC, layout.UpperLengthF, point2);

                lowerPoint = new TSG.Point(point2.X - layout.UpperLengthC - layerData.MortarWidth - lowerRest, offest, point1.Z);
                upperPoint = new TSG.Point(point2.X - layout.UpperLengthF - layerData.MortarWidth - upperRest, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, lowerRest, upperRest, point2);

                lowerPoint = new TSG.Point(point1);
                upperPoint = new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthA, layout.UpperLengthD, point2);

                lowerPoint = new TSG.Point(point1.X + layout.UpperLengthA + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(point1.X + layout.UpperLengthD + layerData.MortarWidth, offest, point1.Z + courseStep);
                this.AddEdgeBricks(points, lowerPoint, upperPoint, layerData, layout.UpperLengthB, layout.UpperLengthE, point2);

                lowerPoint = new TSG.Point(lowerPoint.X + layout.UpperLengthB + layerData.MortarWidth, offest, point1.Z);
                upperPoint = new TSG.Point(upperPoint.X + layout.UpperLengthE + layerData.MortarWidth, offest, point1.Z + courseStep);
            }
        }

        // Both courses get their full bricks from the points left by the branch above. zOffset
        // restores each column's base height when AddFullBricks moves right.
        this.AddFullBricks(points, lowerCount, point1, point2, layerData, lowerPoint, 0.0);
        this.AddFullBricks(points, upperCount, point1, point2, layerData, upperPoint, courseStep);

        return points;
    }

    /// <summary>
    /// Add columns of full bricks, every second course, starting at the given point
    /// </summary>
    private void AddFullBricks(List<List<TSG.Point>> points, int count, TSG.Point point1, TSG.Point point2, BrickLayerData layerData, TSG.Point pointBrick, double zOffset)
    {
        // Each of the count passes fills one column from its start height up to point2.Z, stepping
        // two courses at a time, and then shifts one brick plus one joint to the right.
        for (int i = 0; i < count; i++)
        {
            // The loop condition is on the rising start point. The last brick may start just below
            // point2.Z, and CutBrickByLimit then clamps its top.
            while (Compare.GE(point2.Z, pointBrick.Z))
            {
                List<TSG.Point> polygonPoints = new List<TSG.Point>();
                polygonPoints.Add(new TSG.Point(pointBrick));
                polygonPoints.Add(new TSG.Point(pointBrick.X, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                polygonPoints.Add(new TSG.Point(pointBrick.X + layerData.Length, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                polygonPoints.Add(new TSG.Point(pointBrick.X + layerData.Length, pointBrick.Y, pointBrick.Z));
                // Steps two course heights, because the other course of the pair is filled by the
                // second AddFullBricks call.
                pointBrick = new TSG.Point(pointBrick.X, pointBrick.Y, pointBrick.Z + 2 * (layerData.Heigth + layerData.MortarHeight));

                if (this.CutBrickByLimit(polygonPoints, point2))
                {
                    points.Add(polygonPoints);
                }
            }

            // The next column starts at the base of this course again, so point1.Z plus zOffset
            // resets the height consumed by the while loop.
            pointBrick = new TSG.Point(pointBrick.X + layerData.Length + layerData.MortarWidth, pointBrick.Y, point1.Z + zOffset);
        }
    }

    /// <summary>
    /// Add a column of end bricks, alternating lower and upper course
    /// </summary>
    private void AddEdgeBricks(List<List<TSG.Point>> points, TSG.Point lowerPoint, TSG.Point upperPoint, BrickLayerData layerData,
        double lowerLength, double upperLength, TSG.Point point2)
    {
        // Each pass adds one lower and one upper piece and raises both by two courses. Both use
        // the lower start as the stopping test, so an upper piece above point2.Z is rejected by
        // CutBrickByLimit rather than by this loop.
        while (Compare.GE(point2.Z, lowerPoint.Z))
        {
            List<TSG.Point> polygonPoints = new List<TSG.Point>();
            polygonPoints.Add(new TSG.Point(lowerPoint));
            polygonPoints.Add(new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + layerData.Heigth));
            polygonPoints.Add(new TSG.Point(lowerPoint.X + lowerLength, lowerPoint.Y, lowerPoint.Z + layerData.Heigth));
            polygonPoints.Add(new TSG.Point(lowerPoint.X + lowerLength, lowerPoint.Y, lowerPoint.Z));
            // Both starts move by the same two-course step, so the lower and upper pieces of a
            // column alternate all the way up.
            lowerPoint = new TSG.Point(lowerPoint.X, lowerPoint.Y, lowerPoint.Z + 2 * (layerData.Heigth + layerData.MortarHeight));

            if (this.CutBrickByLimit(polygonPoints, point2))
            {
                points.Add(polygonPoints);
            }

            polygonPoints = new List<TSG.Point>();
            polygonPoints.Add(new TSG.Point(upperPoint));
            polygonPoints.Add(new TSG.Point(upperPoint.X, upperPoint.Y, upperPoint.Z + layerData.Heigth));
            polygonPoints.Add(new TSG.Point(upperPoint.X + upperLength, upperPoint.Y, upperPoint.Z + layerData.Heigth));
            polygonPoints.Add(new TSG.Point(upperPoint.X + upperLength, upperPoint.Y, upperPoint.Z));
            upperPoint = new TSG.Point(upperPoint.X, upperPoint.Y, upperPoint.Z + 2 * (layerData.Heigth + layerData.MortarHeight));

            if (this.CutBrickByLimit(polygonPoints, point2))
            {
                points.Add(polygonPoints);
            }
        }
    }

    /// <summary>
    /// Length left over for full bricks after three end pieces
    /// </summary>
    /// <param name="count">Number of full bricks</param>
    /// <returns>Rest length</returns>
    private double GetRestLength(double first, double second, double third, BrickLayerData layerData, double wallLength, out int count)
    {
        // Subtracts the three end pieces with one joint each, counts how many brick-plus-joint
        // units fit, and returns the remainder. Example: wallLength 1000, pieces 100, 150 and 200,
        // MortarWidth 10, Length 250 leaves 520, so count = 2 and the rest is 520 % 260 = 0. A
        // wall of 1100 gives count 2 and a rest of 100.
        double length = layerData.Length;
        double mortar = layerData.MortarWidth;
        double rest = wallLength - first - mortar;
        rest = rest - second - mortar;
        rest = rest - third - mortar;
        // The cast truncates toward zero. A negative rest, for a wall shorter than its end pieces,
        // gives count 0 and a negative remainder.
        count = (int)(rest / (length + mortar));
        rest %= length + mortar;
        return rest;
    }

    /// <summary>
    /// Widen the mortar when the rest is longer than a brick
    /// </summary>
    /// <returns>True if the mortar width was changed</returns>
    private bool AdjustMortarWidth(BrickLayerData layerData, CourseLayout layout, double lowerRest, double upperRest, int lowerCount, int upperCount)
    {
        // Nothing changes unless the layout's TopMortarIsZero is true, so with it false the
        // caller's loop runs exactly once.
        bool result = false;

        // Because the rest is a remainder of brick plus joint, a rest above Length means it lies
        // within one joint width of fitting another brick.
        if ((lowerRest > layerData.Length || upperRest > layerData.Length) && layout.TopMortarIsZero)
        {
            result = true;
            // The excess over one brick is spread over count + 3 joints: one after each end piece
            // and one after each full brick. Example: Length 250, rest 256, count 2 gives 6 / 5 =
            // 1.2 added per joint.
            double lowerAddition = (lowerRest - layerData.Length) / (lowerCount + 3);
            double upperAddition = (upperRest - layerData.Length) / (upperCount + 3);

            if (lowerAddition > upperAddition)
            {
                layerData.MortarWidth += lowerAddition;
            }
            else
            {
                layerData.MortarWidth += upperAddition;
            }
        }

        return result;
    }

    /// <summary>
    /// Create standard bricks for current layer
    /// </summary>
    /// <param name="point1">Left point for brick layer</param>
    /// <param name="point2">Right point for brick layer</param>
    /// <param name="layerData"></param>
    /// <returns>List with Bricks points for layer</returns>
    private List<List<TSG.Point>> CreateAllBricks(TSG.Point point1, TSG.Point point2, BrickLayerData layerData)
    {
        // Walks the wall column by column from point1 to point2 and, within each column, course by
        // course upward. rightPoint tracks a shifted start used by courses that are offset from
        // the column start.
        List<List<TSG.Point>> points = new List<List<TSG.Point>>();

        TSG.Point pointBrick = new TSG.Point(point1);

        List<TSG.Point> polygonPoints = new List<TSG.Point>();

        // A positive value is the length of the first brick in the first column. A value of -1
        // means the first column uses ordinary bricks.
        double nextBrickLength = this.GetOffsetForFirstBricks(layerData, point2.X - point1.X);
        bool isLeft = false;
        double right = 0.0;

        // EVEN starts its first course on the shifted position, and NEPARNI starts on the column
        // start. Both then alternate per course further down.
        if (layerData.BrickType == Layout.BrickBond.EVEN)
        {
            isLeft = true;
        }

        // pointBrick is a copy of point1 with Y set to the layout offset. rightPoint begins as
        // that same object.
        pointBrick.Y = offest;
        TSG.Point rightPoint = pointBrick;

        // The column loop also continues while the shifted start is still within point2.X for EVEN
        // and NEPARNI, so the offset courses can fill the last gap at the right end.
        while (Compare.GE(point2.X, pointBrick.X) || (Compare.GE(point2.X, rightPoint.X) && ShoWallBlocks(layerData)))
        {
            bool isBrickSmall;
            double smallButtom;

            // MoveHorizontal changes the shifted start only for the first column. For later
            // columns it keeps rightPoint as set at the end of the previous column.
            rightPoint = MoveHorizontal(rightPoint, point1, layerData, nextBrickLength, out isBrickSmall, out smallButtom);

            // Rises one course per pass. The same extra condition on the shifted start keeps the
            // shifted courses going as long as their start is below the top limit.
            while (Compare.GE(point2.Z, pointBrick.Z) || (Compare.GE(point2.Z, rightPoint.Z) && ShoWallBlocks(layerData)))
            {
                #region Create brick
                // Only in the first column, only when a first-brick length exists, and only on an
                // unshifted course does the brick get the special first length.
                if (Compare.EQ(pointBrick.X, point1.X) && Compare.GT(nextBrickLength, 0) && !isLeft)
                {
                    polygonPoints.Add(new TSG.Point(pointBrick));
                    polygonPoints.Add(new TSG.Point(pointBrick.X, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(pointBrick.X + nextBrickLength, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(pointBrick.X + nextBrickLength, pointBrick.Y, pointBrick.Z));
                }
                else if (isLeft)
                {
                    // A shifted course draws a brick of length smallButtom starting at the shifted
                    // X. right records where it ends so the next column's shifted start can follow
                    // it.
                    polygonPoints.Add(new TSG.Point(rightPoint.X, pointBrick.Y, pointBrick.Z));
                    polygonPoints.Add(new TSG.Point(rightPoint.X, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom, pointBrick.Y, pointBrick.Z));

                    right = rightPoint.X + smallButtom;

                    // When MoveHorizontal marked the first shifted piece as small, that piece is
                    // stored now and a full brick is prepared one joint after it. The shared
                    // CutBrickByLimit call below then stores the full brick.
                    if (isBrickSmall)
                    {
                        if (this.CutBrickByLimit(polygonPoints, point2))
                        {
                            points.Add(polygonPoints);
                            polygonPoints = new List<TSG.Point>();

                            polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom + layerData.MortarWidth, pointBrick.Y, pointBrick.Z));
                            polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom + layerData.MortarWidth, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                            polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom + layerData.MortarWidth + layerData.Length, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                            polygonPoints.Add(new TSG.Point(rightPoint.X + smallButtom + layerData.MortarWidth + layerData.Length, pointBrick.Y, pointBrick.Z));
                        }

                        // right moves past the extra full brick even if the small piece was
                        // rejected, so the next shifted column starts after both.
                        right = rightPoint.X + smallButtom + layerData.MortarWidth + layerData.Length;
                    }
                }
                else
                {
                    polygonPoints.Add(new TSG.Point(pointBrick));
                    polygonPoints.Add(new TSG.Point(pointBrick.X, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(pointBrick.X + layerData.Length, pointBrick.Y, pointBrick.Z + layerData.Heigth));
                    polygonPoints.Add(new TSG.Point(pointBrick.X + layerData.Length, pointBrick.Y, pointBrick.Z));
                }

                // Every prepared outline goes through the limit check. Bricks that start at or
                // beyond point2 are dropped, and overhanging bricks are clamped.
                if (this.CutBrickByLimit(polygonPoints, point2))
                {
                    points.Add(polygonPoints);
                }

                polygonPoints = new List<TSG.Point>();
                pointBrick = new TSG.Point(pointBrick.X, pointBrick.Y, pointBrick.Z + layerData.Heigth + layerData.MortarHeight);
                // The shifted point rises a full course, as the brick start does.
                rightPoint = new TSG.Point(rightPoint.X, rightPoint.Y, rightPoint.Z + layerData.Heigth + layerData.MortarHeight);
                #endregion
                // EVEN and NEPARNI alternate between the column start and the shifted start on
                // every course. Other bonds keep all courses aligned.
                if (layerData.BrickType == Layout.BrickBond.EVEN || layerData.BrickType == Layout.BrickBond.NEPARNI)
                {
                    isLeft = !isLeft;
                }
            }

            // After the first column the next column starts after the first-brick length plus one
            // joint. Later columns step by one full brick plus one joint. Each new column starts
            // again at point1.Z.
            if (Compare.EQ(pointBrick.X, point1.X) && Compare.GT(nextBrickLength, 0))
            {
                pointBrick = new TSG.Point(pointBrick.X + nextBrickLength + layerData.MortarWidth, pointBrick.Y, point1.Z);
            }
            else
            {
                pointBrick = new TSG.Point(pointBrick.X + layerData.Length + layerData.MortarWidth, pointBrick.Y, point1.Z);
            }

            // find next pointToMove.
            rightPoint = new TSG.Point(right + layerData.MortarWidth, pointBrick.Y, point1.Z);
            // The shifted/unshifted phase is reset for each column, so every column begins its
            // bottom course the same way.
            if (layerData.BrickType == Layout.BrickBond.EVEN)
            {
                isLeft = true;
            }
            else
            {
                isLeft = false;
            }
        }

        return points;
    }

    /// <summary>
    /// True for EVEN and NEPARNI, the two bonds whose courses alternate between the column start
    /// and a shifted start.
    /// </summary>
    private bool ShoWallBlocks(BrickLayerData data)
    {
        return data.BrickType == Layout.BrickBond.EVEN || data.BrickType == Layout.BrickBond.NEPARNI;
    }

    /// <summary>
    /// Only a point whose X equals originPoint.X is moved. Any other point is returned as the same
    /// object, and isBrickSmall and leftSmallBrickLength then keep their defaults (false and
    /// layer.Length).
    /// </summary>
    private TSG.Point MoveHorizontal(TSG.Point currentPoint, TSG.Point originPoint, BrickLayerData layer,
        double nextOffset, out bool isBrickSmall, out double leftSmallBrickLength)
    {
        TSG.Point rightPoint = new TSG.Point();
        leftSmallBrickLength = layer.Length;
        isBrickSmall = false;

        // Three cases by rightX. Example with current X 0, Length 250 and MortarWidth 10:
        // nextOffset 200 gives rightX 205 > 130, so the piece is small with length 200 - 130 = 70.
        // nextOffset 122 gives 127 > 125, so the start moves to X 2. nextOffset 100 gives 105, so
        // the start stays and the length is 105 + 125 = 230.
        if (Compare.EQ(currentPoint.X, originPoint.X))
        {
            double rightX = currentPoint.X + nextOffset + layer.MortarWidth / 2;
            if (Compare.GT(rightX, (currentPoint.X + layer.Length + layer.MortarWidth) / 2))
            {
                rightPoint = new TSG.Point(currentPoint);
                isBrickSmall = true;
                leftSmallBrickLength = nextOffset - (layer.Length + layer.MortarWidth) / 2;
            }
            else if (Compare.GT(rightX, (currentPoint.X + layer.Length) / 2))
            {
                rightPoint = new TSG.Point(rightX - (currentPoint.X + layer.Length) / 2, currentPoint.Y, currentPoint.Z);
            }
            else
            {
                rightPoint = new TSG.Point(currentPoint);
                leftSmallBrickLength = rightX - currentPoint.X + layer.Length / 2;
            }
        }
        else
        {
            // Not a copy. Later code builds new points from rightPoint instead of changing it, so
            // sharing the object is harmless there.
            rightPoint = currentPoint;
        }

        return rightPoint;
    }

    /// <summary>
    /// Put the parts into the assembly of the wall, in sub assemblies of up to 1500 parts
    /// </summary>
    private void AddPartsToAssembly(TSM.Part wall, List<TSM.Part> parts)
    {
        // The wall's assembly is selected before parts are added so that its Modify calls act on
        // the stored assembly.
        TSM.Assembly wallAssembly = wall.GetAssembly();
        int index = 0;
        wallAssembly.Select();

        // Parts are grouped in runs of up to 1500 by index. Each run uses the assembly of its
        // first part as the sub assembly, gathers the following parts into it, and then adds it to
        // the wall. Example: 3200 parts give runs 0–1499, 1500–2999 and 3000–3199.
        while (index < parts.Count)
        {
            TSM.Assembly subAssembly = parts[index].GetAssembly();
            subAssembly.Select();
            index++;
            // The loop stops when index reaches a multiple of 1500, and the outer loop then starts
            // a new sub assembly from that part.
            for (; index < parts.Count && index % 1500 != 0; index++)
            {
                subAssembly.Add(parts[index].GetAssembly());
                subAssembly.Modify();
            }
            subAssembly.Modify();

            // The wall assembly is modified after each run, so each sub assembly is stored as it
            // is added.
            wallAssembly.Add(subAssembly);
            wallAssembly.Modify();
        }
    }

    /// <summary>
    /// Length of the first brick in the course
    /// </summary>
    private double GetOffsetForFirstBricks(BrickLayerData layer, double horisontalDistance)
    {
        // A positive RightSmallBrickLength is used directly. Without it, a positive
        // LeftSmallBrickLength is turned into the length that makes the bricks come out even from
        // the left. With neither, the result is -1.
        double firstBrickOffset = layer.RightSmallBrickLength;
        if (Compare.LE(firstBrickOffset, 0.0))
        {
            if (Compare.LE(layer.LeftSmallBrickLength, 0.0))
            {
                firstBrickOffset = -1.0;
            }
            else
            {
                // Example: distance 1000, LeftSmallBrickLength 100, Length 250, MortarWidth 10
                // gives 900 % 260 = 120, minus one joint = 110.
                double temp = horisontalDistance - layer.LeftSmallBrickLength;
                firstBrickOffset = temp % (layer.MortarWidth + layer.Length);
                firstBrickOffset -= layer.MortarWidth;
            }
        }

        return firstBrickOffset;
    }

    /// <summary>
    /// Cut brick by the upper and right limit of the wall
    /// </summary>
    /// <returns>False if the brick lies beyond the limit</returns>
    private bool CutBrickByLimit(List<TSG.Point> brick, TSG.Point limit)
    {
        // Points are expected in the order bottom-start, top-start, top-end, bottom-end, as every
        // brick builder here creates them. Only indexes 0 to 3 are read or changed.
        bool result = true;

        // A brick starting at or above the top limit is rejected. One that only reaches above it
        // has its top edge clamped. Example: bottom 0, height 65, limit 50 gives a top at 50.
        if (Compare.GE(brick[0].Z, limit.Z))
        {
            result = false;
        }
        else if (Compare.GT(brick[1].Z, limit.Z))
        {
            brick[1].Z = limit.Z;
            brick[2].Z = limit.Z;
        }

        // The same rule applies at the right limit. The X clamp can still run on a brick already
        // rejected by height, which has no effect since that brick is discarded.
        if (Compare.GE(brick[0].X, limit.X))
        {
            result = false;
        }
        else if (Compare.GT(brick[3].X, limit.X))
        {
            brick[2].X = limit.X;
            brick[3].X = limit.X;
        }

        return result;
    }

    /// <summary>
    /// Cut bricks by wall shape and openings
    /// </summary>
    private void DetailBricksOffset(BrickLayerData layerData, ref List<List<TSG.Point>> bricks, TSM.Part Wall)
    {
        // Trims the layer's bricks to its shape polygons and then cuts out its windows. It works
        // on the bricks list in place, between Begin and End of a plane with global X as X and
        // global Z as Y.
        List<TSM.Polygon> shapes = layerData.ShapePolygons;
        List<TSM.Polygon> windows = layerData.Windows;
        pelnovel.SetPlane setPl = new pelnovel.SetPlane(this.model);
        List<List<TSG.Point>> replacedBricks = new List<List<TSG.Point>>();
        List<List<TSG.Point>> newBricks = new List<List<TSG.Point>>();
        List<List<TSG.Point>> insideBricks = new List<List<TSG.Point>>();

        setPl.AddList(shapes);
        setPl.AddList(windows);
        setPl.AddList(bricks);

        TSG.Vector axisX = new TSG.Vector(1.0, 0.0, 0.0);
        TSG.Vector axisY = new TSG.Vector(0.0, 0.0, 1.0);
        // Shapes, windows and bricks are registered before Begin, so all comparisons below run on
        // the registered points in this plane.
        setPl.Begin(new TSG.CoordinateSystem(new TSG.Point(0, 0, 0), axisX, axisY));

        // Within each list, any polygon that collides with an earlier one is dropped before bricks
        // are compared.
        this.RemoveCollidingPolygons(windows);
        this.RemoveCollidingPolygons(shapes);

        // The results from all shapes are collected first and applied once. A brick outside one
        // shape but inside another lands in both replacedBricks and insideBricks.
        foreach (TSM.Polygon shape in shapes)
        {
            this.CompareBricksWithPolygon(newBricks, replacedBricks, insideBricks, bricks, shape, true);
        }

        // Removes every replaced brick and appends the trimmed pieces. Bricks found inside a shape
        // are added back next, so a brick removed by one shape but inside another is kept.
        this.ReplaceBricks(ref newBricks, ref replacedBricks, bricks);

        // Contains compares list references, so a brick already present is not added twice.
        foreach (List<TSG.Point> brick in insideBricks)
        {
            if (!bricks.Contains(brick))
            {
                bricks.Add(brick);
            }
        }

        // Windows are applied one at a time, and each replacement happens before the next window,
        // so a piece cut by one window is compared as a separate brick against the next.
        foreach (TSM.Polygon window in windows)
        {
            this.CompareBricksWithPolygon(newBricks, replacedBricks, insideBricks, bricks, window, false);
            this.ReplaceBricks(ref newBricks, ref replacedBricks, bricks);
        }

        // The brick list changed since it was registered, so the registration is rebuilt from the
        // current bricks before End.
        setPl.RemoveAllPoints();
        setPl.AddList(bricks);
        setPl.End();
    }

    /// <summary>
    /// Both lists are passed by ref so they can be replaced with fresh empty lists. The caller then
    /// starts the next polygon with nothing pending.
    /// </summary>
    private void ReplaceBricks(ref List<List<TSG.Point>> newBricks, ref List<List<TSG.Point>> replacedBricks, List<List<TSG.Point>> bricks)
    {
        foreach (List<TSG.Point> brick in replacedBricks)
        {
            bricks.Remove(brick);
        }

        // In the plane used by DetailBricksOffset, the third axis is global X crossed with global
        // Z, which points along negative global Y. So Z = -offest puts new pieces at the same Y =
        // offest as the original bricks.
        foreach (List<TSG.Point> brick in newBricks)
        {
            foreach (TSG.Point point in brick)
            {
                point.Z = -offest;
            }
        }

        bricks.AddRange(newBricks);
        // Fresh lists are assigned, not cleared, so any list the caller still holds from before
        // keeps its contents.
        newBricks = new List<List<TSG.Point>>();
        replacedBricks = new List<List<TSG.Point>>();
    }

    /// <summary>
    /// Sorts each brick into one of three outcomes against one polygon: replaced by pieces,
    /// removed, or kept. For shapes, the pieces are the intersection with the shape. For windows,
    /// the pieces are the brick minus the window.
    /// </summary>
    private void CompareBricksWithPolygon(List<List<TSG.Point>> newBricks, List<List<TSG.Point>> replacedBricks, List<List<TSG.Point>> insideBricks,
        List<List<TSG.Point>> bricks, TSM.Polygon polygon, bool isShape)
    {
        pelnovel.PolygonOperation polygonOperation = new pelnovel.PolygonOperation();
        List<List<TSG.Point>> candidates = new List<List<TSG.Point>>();
        // For shapes, bricks already replaced by an earlier shape are compared again. A brick
        // outside one shape can then still be cut or kept by another.
        candidates.AddRange(bricks);

        if (isShape)
        {
            candidates.AddRange(replacedBricks);
        }

        foreach (List<TSG.Point> brick in candidates)
        {
            TSM.Polygon brickPolygon = this.CreatePolygon(brick);

            switch (polygonOperation.CsCmpTwoPolygons(polygon, brickPolygon))
            {
                // An overlapping brick is always marked for removal, whatever the operation
                // returns. Only the outer contour of each result becomes a new brick, so holes in
                // a result are dropped.
                case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2:
                    List<pelnovel.PolygonOperation.PolygonWithHoles> result;
                    if (isShape)
                    {
                        result = polygonOperation.PolygonOperations(polygon, brickPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);
                    }
                    else
                    {
                        // The operand order is reversed for windows: brick minus window keeps the
                        // part of the brick outside the opening.
                        result = polygonOperation.PolygonOperations(brickPolygon, polygon, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
                    }

                    if (!replacedBricks.Contains(brick))
                    {
                        replacedBricks.Add(brick);
                    }

                    if (result.Count != 0)
                    {
                        foreach (pelnovel.PolygonOperation.PolygonWithHoles polygonWithHoles in result)
                        {
                            List<TSG.Point> newBrick = new List<TSG.Point>();
                            foreach (TSG.Point point in polygonWithHoles.contourPolygon.Points)
                            {
                                newBrick.Add(point);
                            }
                            newBricks.Add(newBrick);
                        }
                    }
                    break;
                // Containment in either direction removes the brick for a window. For a shape, the
                // brick is recorded as inside so DetailBricksOffset adds it back.
                case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_IN_POL2:
                case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1:
                    if (!isShape && !replacedBricks.Contains(brick))
                    {
                        replacedBricks.Add(brick);
                    }
                    else if (isShape)
                    {
                        insideBricks.Add(brick);
                    }
                    break;
                // For a shape, the brick is removed only if none of its corners lies inside the
                // shape. For a window, the brick is removed if any corner lies inside it.
                case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL_OUTSIDE:
                    bool isOutside = this.ArePointsOutsidePolygon(brick, polygon);
                    if (isShape && !replacedBricks.Contains(brick) && isOutside)
                    {
                        replacedBricks.Add(brick);
                    }
                    else if (!isShape && !replacedBricks.Contains(brick) && !isOutside)
                    {
                        replacedBricks.Add(brick);
                    }
                    break;
                // An outline equal to the polygon is left as it is for both shapes and windows.
                case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_EQ_POL2:
                    break;
            }
        }
    }

    /// <summary>
    /// Returns true when no point lies inside the polygon, and also for an empty list. The loop
    /// stops at the first point found inside.
    /// </summary>
    private bool ArePointsOutsidePolygon(List<TSG.Point> points, TSM.Polygon polygon)
    {
        bool result = true;

        for (int i = 0; i < points.Count && result; i++)
        {
            if (pelnovel.Geo.IsPointInsidePolygon2D(polygon, points[i], false))
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// The polygon holds the same point objects as the brick, not copies.
    /// </summary>
    private TSM.Polygon CreatePolygon(List<TSG.Point> points)
    {
        TSM.Polygon polygon = new TSM.Polygon();
        ArrayList polygonPoints = new ArrayList();
        foreach (TSG.Point point in points)
        {
            polygonPoints.Add(point);
        }

        polygon.Points = polygonPoints;
        return polygon;
    }

    /// <summary>
    /// For each polygon i, removes every other polygon colliding with it, so the earlier survivor
    /// keeps its place. When a removed index lies before i, i is moved back so it still points at
    /// the same polygon. Example: A, B, C with B colliding with A leaves A, C.
    /// </summary>
    private void RemoveCollidingPolygons(List<TSM.Polygon> polygons)
    {
        pelnovel.PolygonOperation polygonOperation = new pelnovel.PolygonOperation();

        for (int i = 0; i < polygons.Count; i++)
        {
            for (int j = 0; j < polygons.Count; j++)
            {
                if (j == i)
                {
                    continue;
                }

                if (polygonOperation.CsCmpTwoPolygons(polygons[i], polygons[j]) == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                {
                    polygons.RemoveAt(j);
                    j--;
                    if (j < i)
                    {
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// For corner brick move its outer edge to the wall limit and add the corner step
    /// </summary>
    /// <param name="points">Contour plane points</param>
    /// <param name="layerData">Layer data for any user</param>
    /// <param name="layout">Course layout</param>
    /// <param name="bIsRightFlag">True if corner brick is on the right end of the wall</param>
    /// <param name="bIsLeftFlag">True if corner brick is on the left end of the wall</param>
    /// <returns>Copy of the brick points before the corner step was added</returns>
    private List<TSG.Point> RemoveCornerPlatePart(List<TSG.Point> points, BrickLayerData layerData, CourseLayout layout, out bool bIsRightFlag, out bool bIsLeftFlag)
    {
        // Changes points in place: the two outermost edge points are moved to the layer bound,
        // then a corner step is inserted. The returned copy is taken after the move but before the
        // step, and it is empty when fewer than two edge points exist.
        List<TSG.Point> ReturnPoints = new List<TSG.Point>();
        List<TSG.Point> edgePoints = null;
        int secondIndex;
        int firstIndex;

        bIsRightFlag = false;
        bIsLeftFlag = false;

        double maxX = layerData.Maximum.X;
        double minX = layerData.Minimum.X;
        double rightLimit = maxX - layerData.MortarWidth;
        double leftLimit = minX + layerData.MortarWidth;

        // Any point reaching within one joint of the right bound makes this a right-end brick.
        // Otherwise the left end is tried.
        if (Compare.LE(rightLimit, points.Max(a => a.X)))
        {
            // The two points with the largest X form the outer edge. Sorting them by Z makes index
            // 0 the lower point and index 1 the upper one.
            edgePoints = points.FindAll(delegate(TSG.Point it) { return Compare.LE(rightLimit, it.X); });
            edgePoints = edgePoints.OrderByDescending(a => a.X).ToList();
            edgePoints = edgePoints.Take(2).ToList();
            edgePoints = edgePoints.OrderBy(a => a.Z).ToList();

            if (edgePoints.Count > 1)
            {
                // The indexes are looked up before the X values are changed.
                secondIndex = points.FindIndex(delegate(TSG.Point it) { return it.Equals(edgePoints[1]); });
                firstIndex = points.FindIndex(delegate(TSG.Point it) { return it.Equals(edgePoints[0]); });
                // edgePoints holds the same objects as points, so setting X here moves the brick's
                // own outline out to Maximum.X.
                edgePoints[0].X = maxX;
                edgePoints[1].X = maxX;
                // The copy gives CreateCornerPartContourPlate the snapped outline without the step
                // points.
                ReturnPoints = CopyListPoints(points);
                this.InsertCornerPoints(points, secondIndex, firstIndex, layout.LeftWidth);
                bIsRightFlag = true;
            }
        }
        else
        {
            // Left end: the two points with the smallest X within one joint of Minimum.X are
            // snapped to Minimum.X.
            edgePoints = points.FindAll(delegate(TSG.Point it) { return Compare.GE(leftLimit, it.X); });
            edgePoints = edgePoints.OrderBy(a => a.X).ToList();
            edgePoints = edgePoints.Take(2).ToList();
            edgePoints = edgePoints.OrderBy(a => a.Z).ToList();

            if (edgePoints.Count > 1)
            {
                secondIndex = points.FindIndex(delegate(TSG.Point it) { return it.Equals(edgePoints[1]); });
                firstIndex = points.FindIndex(delegate(TSG.Point it) { return it.Equals(edgePoints[0]); });
                edgePoints[0].X = minX;
                edgePoints[1].X = minX;
                ReturnPoints = CopyListPoints(points);
                // The step goes outward to the left, hence the negated width.
                this.InsertCornerPoints(points, secondIndex, firstIndex, -layout.RightWidth);
                bIsLeftFlag = true;
            }
        }

        return ReturnPoints;
    }

    /// <summary>
    /// Copy list points from one list to another
    /// </summary>
    private List<TSG.Point> CopyListPoints(List<TSG.Point> points)
    {
        List<TSG.Point> result = new List<TSG.Point>();
        foreach (TSG.Point item in points)
        {
            result.Add(new TSG.Point(item));
        }

        return result;
    }

    /// <summary>
    /// Create the corner parts for the corner bricks of a layer
    /// </summary>
    private void CreateCornerParts(BrickLayerData layerData, CourseLayout layout, List<TSM.ContourPlate> plates1,
        List<TSM.ContourPlate> plates2, List<TSM.Part> parts)
    {
        // The phase decides which of the two corner lengths the first corner brick gets. It is
        // recomputed for the second list so both ends start in the same phase.
        bool isFirst = this.IsStartingWithFirstPart(layout.BrickType);
        // The corner plates are ordered bottom to top by their first contour point, so the
        // alternation in CreateCornerPiece follows the courses.
        plates2 = plates2.OrderBy(p => ((TSG.Point)p.Contour.ContourPoints[0]).Z).ToList();
        plates1 = plates1.OrderBy(p => ((TSG.Point)p.Contour.ContourPoints[0]).Z).ToList();

        foreach (TSM.ContourPlate plate in plates1)
        {
            List<TSG.Point> contourPoints = this.GetContourPoints(plate.Contour);
            // Points beyond Maximum.X are the inserted corner step points. The two with the
            // largest X, ordered by Z, give the edge the corner piece is built along.
            List<TSG.Point> edgePoints = contourPoints.FindAll(delegate(TSG.Point it) { return Compare.LT(layerData.Maximum.X, it.X); });
            edgePoints = edgePoints.OrderByDescending(a => a.X).ToList();
            edgePoints = edgePoints.Take(2).ToList();
            edgePoints = edgePoints.OrderBy(a => a.Z).ToList();
            this.CreateCornerPiece(layerData, layout, plate, parts, false, edgePoints, ref isFirst);
        }

        isFirst = this.IsStartingWithFirstPart(layout.BrickType);

        foreach (TSM.ContourPlate plate in plates2)
        {
            List<TSG.Point> contourPoints = this.GetContourPoints(plate.Contour);
            // The same selection for the other list, taking the two points with the smallest X
            // below Maximum.X.
            List<TSG.Point> edgePoints = contourPoints.FindAll(delegate(TSG.Point it) { return Compare.GT(layerData.Maximum.X, it.X); });
            edgePoints = edgePoints.OrderBy(a => a.X).ToList();
            edgePoints = edgePoints.Take(2).ToList();
            edgePoints = edgePoints.OrderBy(a => a.Z).ToList();
            this.CreateCornerPiece(layerData, layout, plate, parts, true, edgePoints, ref isFirst);
        }
    }

    /// <summary>
    /// Copies each contour point into a new Point, so changes to the result do not touch the
    /// contour.
    /// </summary>
    private List<TSG.Point> GetContourPoints(TSM.Contour contour)
    {
        List<TSG.Point> result = new List<TSG.Point>();
        foreach (TSM.ContourPoint point in contour.ContourPoints)
        {
            result.Add(new TSG.Point(point.X, point.Y, point.Z));
        }

        return result;
    }

    /// <summary>
    /// Create Contour object for ContourPlate
    /// </summary>
    /// <param name="pointsForContour">Points which cover contour</param>
    /// <returns></returns>
    private TSM.Contour CreateContour(List<TSG.Point> pointsForContour)
    {
        // Points are copied before being wrapped, so the contour does not share objects with the
        // brick list.
        List<TSG.Point> temp = new List<TSG.Point>();
        foreach (TSG.Point dPoint in pointsForContour)
        {
            temp.Add(new TSG.Point(dPoint.X, dPoint.Y, dPoint.Z));
        }

        TSM.Contour contour = new TSM.Contour();
        foreach (TSG.Point myPoint in temp)
        {
            contour.AddContourPoint(new TSM.ContourPoint(myPoint, null));
        }
        return contour;
    }

    /// <summary>
    /// Insert the two points of the corner step beside the edge points
    /// </summary>
    private void InsertCornerPoints(List<TSG.Point> points, int secondIndex, int firstIndex, double offset)
    {
        // Both new points are the edge points shifted by offset along X.
        TSG.Point secondPoint = new TSG.Point(points[secondIndex].X + offset, points[secondIndex].Y, points[secondIndex].Z);
        TSG.Point firstPoint = new TSG.Point(points[firstIndex].X + offset, points[firstIndex].Y, points[firstIndex].Z);

        // The two new points are placed between the edge points, so the outline runs out to the
        // shifted edge and back. Example: [a, b, c, d] with c at index 2 (upper) and d at index 3
        // (lower) becomes [a, b, c, c', d', d].
        if (secondIndex <= firstIndex)
        {
            if (this.IsClosingEdge(points, secondIndex, firstIndex))
            {
                // When the edge joins the last and the first point, the new points are appended so
                // they sit on that closing segment.
                points.Add(firstPoint);
                points.Add(secondPoint);
            }
            else
            {
                // Two inserts at the same index leave the later-inserted point first, giving the
                // order second, second', first', first.
                points.Insert(firstIndex, firstPoint);
                points.Insert(firstIndex, secondPoint);
            }
        }
        else
        {
            if (this.IsClosingEdge(points, secondIndex, firstIndex))
            {
                points.Add(secondPoint);
                points.Add(firstPoint);
            }
            else
            {
                points.Insert(secondIndex, secondPoint);
                points.Insert(secondIndex, firstPoint);
            }
        }

        pelnovel.PolygonOperation.RemoveUnnecessaryPolygonPoints(points);
    }

    /// <summary>
    /// Check if the indexes are the last and the first point of the polygon
    /// </summary>
    private bool IsClosingEdge(List<TSG.Point> points, int pointOne, int pointTwo)
    {
        // True when pointOne is the first or last index and pointTwo is the last or first index.
        if (pointOne == points.Count - 1 || pointOne == 0)
        {
            if (pointTwo == points.Count - 1)
            {
                return true;
            }

            return pointTwo == 0;
        }

        return false;
    }

    /// <summary>
    /// EVEN and UP_DOWN start with the first-part length. All other bonds start with the
    /// second-brick length.
    /// </summary>
    private bool IsStartingWithFirstPart(Layout.BrickBond type)
    {
        bool result;
        if (type == Layout.BrickBond.EVEN || type == Layout.BrickBond.UP_DOWN)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Shorten a corner brick and create the corner piece beside it
    /// </summary>
    private void CreateCornerPiece(BrickLayerData layerData, CourseLayout layout, TSM.ContourPlate plate, List<TSM.Part> parts,
        bool isRightSide, List<TSG.Point> edgePoints, ref bool isFirst)
    {
        // Left values are the default and right values replace them for the right side. The left
        // width is negated so the piece is shifted toward the other side.
        double firstPartLength = layout.LeftFirstPartLength;
        double totalLength = layout.LeftTotalLength;
        double secondBrickLength = layout.LeftSecondBrickLength;
        double width = -layout.LeftWidth;

        if (isRightSide)
        {
            firstPartLength = layout.RightFirstPartLength;
            totalLength = layout.RightTotalLength;
            secondBrickLength = layout.RightSecondBrickLength;
            width = layout.RightWidth;
        }

        double pieceLength;
        double pieceY;
        // The corner plate is narrowed to one of two lengths. When the total corner length exceeds
        // that length plus a joint, a separate piece fills the remainder. Example: total 365,
        // second 240, MortarWidth 10 gives a piece of 115 starting at edge Y + Width - 365.
        if (isFirst)
        {
            this.ChangePlateWidth(plate, secondBrickLength, layerData);
            if (Compare.GT(totalLength, secondBrickLength + layerData.MortarWidth))
            {
                pieceLength = totalLength - secondBrickLength - layerData.MortarWidth;
                pieceY = edgePoints[0].Y + layerData.Width - secondBrickLength - layerData.MortarWidth - pieceLength;
                this.CreateCornerPlate(edgePoints, pieceLength, pieceY, width, layerData, layout.Codes, parts);
            }
        }
        else
        {
            this.ChangePlateWidth(plate, firstPartLength, layerData);
            if (Compare.GT(totalLength, firstPartLength + layerData.MortarWidth))
            {
                pieceLength = totalLength - firstPartLength - layerData.MortarWidth;
                pieceY = edgePoints[0].Y + layerData.Width - firstPartLength - layerData.MortarWidth - pieceLength;
                this.CreateCornerPlate(edgePoints, pieceLength, pieceY, width, layerData, layout.Codes, parts);
            }
        }

        // For every bond other than ONE, the phase alternates per corner brick, so successive
        // courses use the two lengths in turn.
        if (layout.BrickType != Layout.BrickBond.ONE)
        {
            isFirst = !isFirst;
        }
    }

    /// <summary>
    /// Builds a rectangle in a plane of constant X, half the width away from the edge, spanning
    /// yStart to yStart + length and the edge points' Z range. The plate is only added to parts if
    /// Insert succeeds.
    /// </summary>
    private void CreateCornerPlate(List<TSG.Point> edgePoints, double length, double yStart, double width, BrickLayerData layerData,
        CourseLayout.CodeParts codes, List<TSM.Part> parts)
    {
        TSM.ContourPlate plate = new TSM.ContourPlate();
        TSM.Contour contour = new TSM.Contour();
        List<TSG.Point> points = new List<TSG.Point>();
        points.Add(new TSG.Point(edgePoints[0].X + width / 2, yStart + length, edgePoints[0].Z));
        points.Add(new TSG.Point(edgePoints[1].X + width / 2, yStart + length, edgePoints[1].Z));
        points.Add(new TSG.Point(edgePoints[1].X + width / 2, yStart, edgePoints[1].Z));
        points.Add(new TSG.Point(edgePoints[0].X + width / 2, yStart, edgePoints[0].Z));

        contour.ContourPoints.Add(new TSM.ContourPoint(points[0], null));
        contour.ContourPoints.Add(new TSM.ContourPoint(points[1], null));
        contour.ContourPoints.Add(new TSM.ContourPoint(points[2], null));
        contour.ContourPoints.Add(new TSM.ContourPoint(points[3], null));

        plate.Contour = contour;
        plate.Name = layerData.BrickName;
        plate.Material.MaterialString = layerData.Material;
        // The profile thickness is the absolute width, so the sign of width only affects the X
        // shift above.
        plate.Profile.ProfileString = ResourceStringLoader.LookUpString(27646) + Math.Abs(width);
        plate.Class = this.GetBrickClass(layerData, codes, points);
        // With depth MIDDLE the thickness is centred on the contour plane, so a shift of width / 2
        // puts one face on the edge.
        plate.Position.Depth = TSM.Position.DepthEnum.MIDDLE;

        // The user properties store the height and Y extent from the inserted solid's bounding
        // box, together with the width and the layer name.
        if (plate.Insert())
        {
            plate.Select();
            TSG.Point minPoin = plate.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MinimumPoint;
            TSG.Point maxPoin = plate.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MaximumPoint;
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27645), maxPoin.Z - minPoin.Z);
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27636), maxPoin.Y - minPoin.Y);
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27631), Math.Abs(width));
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27621));
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27423), layerData.Layer);
            parts.Add(plate);
        }
    }

    /// <summary>
    /// Replaces the profile thickness with the given width and flips the depth side, adding an
    /// offset of one layer width toward the other side. After Modify the new Y extent of the solid
    /// is stored.
    /// </summary>
    private void ChangePlateWidth(TSM.ContourPlate origin, double width, BrickLayerData layer)
    {
        TSM.Profile temp = origin.Profile;
        string profileString = ResourceStringLoader.LookUpString(27646) + width;

        temp.ProfileString = profileString;

        // BEHIND becomes FRONT with a negative offset, and anything else becomes BEHIND with a
        // positive offset.
        if (origin.Position.Depth == TSM.Position.DepthEnum.BEHIND)
        {
            origin.Position.DepthOffset = -layer.Width;
            origin.Position.Depth = TSM.Position.DepthEnum.FRONT;
        }
        else
        {
            origin.Position.DepthOffset = layer.Width;
            origin.Position.Depth = TSM.Position.DepthEnum.BEHIND;
        }

        if (origin.Modify())
        {
            origin.Select();
            TSG.Point minPoin = origin.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MinimumPoint;
            TSG.Point maxPoin = origin.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MaximumPoint;
            origin.SetUserProperty(ResourceStringLoader.LookUpString(27417), maxPoin.Y - minPoin.Y);
        }
    }

    /// <summary>
    /// If layer has corner brick create another not common contour fot this brick
    /// </summary>
    /// <param name="points">List of vertical points</param>
    /// <param name="layout">Course layout</param>
    /// <param name="bIsRightFlag">True if corner brick is on the right end of the wall</param>
    /// <param name="bIsLeftFlag">True if corner brick is on the left end of the wall</param>
    /// <returns>New Contuor</returns>
    private TSM.Contour CreateCornerPartContourPlate(List<TSG.Point> points, CourseLayout layout, bool bIsRightFlag, bool bIsLeftFlag)
    {
        // Builds a rectangle covering the X and Z range of the outline, placed in a plane of
        // constant Y.
        TSM.Contour contour = new TSM.Contour();

        double maxX = points.Max(a => a.X);
        double minX = points.Min(a => a.X);
        double maxZ = points.Max(a => a.Z);
        double minZ = points.Min(a => a.Z);

        // it is contourPoint creation for depth and width of a plate.
        double point5X = points[0].Y;

        // The plane sits half of the second-brick length below the outline's Y. With neither flag
        // set it stays at the outline's Y.
        if (bIsRightFlag)
        {
            point5X = point5X - layout.LeftSecondBrickLength / 2;
        }
        else if (bIsLeftFlag)
        {
            point5X = point5X - layout.RightSecondBrickLength / 2;
        }

        // Points run bottom-start, top-start, top-end, bottom-end, the same order the brick
        // outlines use.
        contour.AddContourPoint(new TSM.ContourPoint(new TSG.Point(minX, point5X, minZ), null));
        contour.AddContourPoint(new TSM.ContourPoint(new TSG.Point(minX, point5X, maxZ), null));
        contour.AddContourPoint(new TSM.ContourPoint(new TSG.Point(maxX, point5X, maxZ), null));
        contour.AddContourPoint(new TSM.ContourPoint(new TSG.Point(maxX, point5X, minZ), null));

        return contour;
    }

    /// <summary>
    /// Insert one brick as contour plate
    /// </summary>
    private void CreateBrickPlate(BrickLayerData layerData, CourseLayout layout, int index, List<TSM.ContourPlate> plates1,
        List<TSM.ContourPlate> plates2, List<TSM.Part> parts)
    {
        // The class set here is overwritten later by GetClassForPlate in CreateBrickPlates.
        TSM.ContourPlate plate = new TSM.ContourPlate();
        List<TSG.Point> points = layerData.Bricks[index];
        bool isRight = false;
        bool isLeft = false;
        TSM.Contour tempContour = new TSM.Contour();

        plate.Name = layerData.BrickNames[index];
        plate.Profile.ProfileString = ResourceStringLoader.LookUpString(27646) + layerData.Width;
        plate.Material.MaterialString = layerData.Material;
        plate.Class = ResourceStringLoader.LookUpString(27403);

        // Sets only the depth side, from the winding of the outline.
        this.CreateContourPlate(plate, points);

        // draw contour only for corner bricks
        if (layerData.CornerBrickIndexes.Contains(index))
        {
            // Changes the brick outline itself by adding the corner step. The cutting contour is
            // built from the copy taken before the step.
            List<TSG.Point> outPoints = this.RemoveCornerPlatePart(points, layerData, layout, out isRight, out isLeft);
            tempContour = this.CreateCornerPartContourPlate(outPoints, layout, isRight, isLeft);
        }

        // The contour is built after the corner step, so corner plates include it.
        plate.Contour = this.CreateContour(points);

        // A brick that fails to insert gets no properties and is not added to parts, so it never
        // joins the assembly.
        if (!plate.Insert())
        {
            return;
        }

        plate.Select();
        TSG.Point minPoin = plate.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MinimumPoint;
        TSG.Point maxPoin = plate.GetSolid(TSM.Solid.SolidCreationTypeEnum.RAW).MaximumPoint;
        plate.SetUserProperty(ResourceStringLoader.LookUpString(27645), maxPoin.Z - minPoin.Z);
        plate.SetUserProperty(ResourceStringLoader.LookUpString(27636), maxPoin.X - minPoin.X);
        plate.SetUserProperty(ResourceStringLoader.LookUpString(27631), layerData.Width);

        // Corner plates are sorted into plates1 or plates2 by the end they were found at, and they
        // are cut by a boolean plate. Ordinary bricks get the position and angle properties
        // instead.
        if (layerData.CornerBrickIndexes.Contains(index))
        {
            if (isRight)
            {
                plates1.Add(plate);
            }
            else
            {
                plates2.Add(plate);
            }

            // The helper contour is used with the profile thickness from the layout for a boolean
            // cut on this plate.
            this.CreateTwoPlateForCornerPick(plate, tempContour, isRight, layout);

            plate.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27394));
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27440), layerData.MortarHeight);
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27429), layerData.MortarWidth);
        }
        else
        {
            // Position values are taken from the top corner of the solid's bounding box.
            SetPositionValue3(maxPoin, plate);
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27481));
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27468), GetBrickAngle());
        }

        // The group property is copied only when the wall had one.
        if (IGNORE_GROUPING)
        {
            plate.SetUserProperty(ResourceStringLoader.LookUpString(27589), groupID);
        }

        plate.SetUserProperty(ResourceStringLoader.LookUpString(27423), layout.LayerName);
        parts.Add(plate);
    }

    /// <summary>
    /// Normalises the rotation to the range 0 up to 360. C# % keeps the sign of the left operand,
    /// so -90 stays -90 and the loop makes it 270, while 450 becomes 90.
    /// </summary>
    private double GetBrickAngle()
    {
        double temp_angle = this.partRotationZ % 360;
        while (temp_angle < 0)
        {
            temp_angle += 360;
        }

        return temp_angle;
    }

    /// <summary>
    /// Insert one brick as surface of the wall
    /// </summary>
    private void CreateBrickSurface(BrickLayerData layerData, CourseLayout layout, int index, List<TSM.ContourPlate> plates1,
        List<TSM.ContourPlate> plates2, TSM.Part Wall)
    {
        // Unlike plates, the class is computed from the outline before creation. A null surface is
        // skipped without setting any properties.
        List<TSG.Point> points = layerData.Bricks[index];
        TSM.SurfaceObject surface = BrickWallBuilder.CreateWallSurface(layerData.BrickNames[index],
            this.GetBrickClass(layerData, layout.Codes, points), Wall, points, layerData.Width, this.model);

        if (surface == null)
        {
            return;
        }

        double maxX = points.Max(a => a.X);
        double maxZ = points.Max(a => a.Z);
        // The top corner is the outline's largest X and Z, with Y one layer width beyond the
        // outline's Y.
        TSG.Point maxPoint = new TSG.Point(maxX, points[0].Y + layerData.Width, maxZ);
        double minX = points.Min(a => a.X);
        double minZ = points.Min(a => a.Z);

        surface.SetUserProperty(ResourceStringLoader.LookUpString(27645), maxPoint.Z - minZ);
        surface.SetUserProperty(ResourceStringLoader.LookUpString(27636), maxPoint.X - minX);
        surface.SetUserProperty(ResourceStringLoader.LookUpString(27631), layerData.Width);

        // Corner bricks get no position or type property on this path.
        if (!layerData.CornerBrickIndexes.Contains(index))
        {
            SetPositionValue3(maxPoint, surface);
            surface.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27481));
        }

        if (IGNORE_GROUPING)
        {
            surface.SetUserProperty(ResourceStringLoader.LookUpString(27589), groupID);
        }

        surface.SetUserProperty(ResourceStringLoader.LookUpString(27423), layout.LayerName);
    }

    /// <summary>
    /// Contour points are passed directly as geometry points, so the class reflects the contour as
    /// inserted, including any corner step.
    /// </summary>
    private string GetClassForPlate(BrickLayerData layerData, CourseLayout.CodeParts codes, TSM.ContourPlate plate)
    {
        List<TSG.Point> points = new List<TSG.Point>();
        foreach (TSM.ContourPoint point in plate.Contour.ContourPoints)
        {
            points.Add(point);
        }

        return this.GetBrickClass(layerData, codes, points);
    }

    /// <summary>
    /// Class of the brick by its size compared to a standard brick
    /// </summary>
    private string GetBrickClass(BrickLayerData layerData, CourseLayout.CodeParts codes, List<TSG.Point> points)
    {
        // The checks run in order and the first match wins. Example with Heigth 65 and Length 250:
        // 40 high and 120 long gives Finish; 40 high and full length gives Variant; 65 high and
        // 120 long gives Size; 300 long gives Material; a full-size bounding box whose area
        // differs from 250 × 65 gives Options; otherwise Kind.
        string result = codes.Kind;
        double length = points.Max(a => a.X) - points.Min(a => a.X);
        double height = points.Max(a => a.Z) - points.Min(a => a.Z);

        // The area is measured between Begin and End of the plane with global X and Z as its axes,
        // the same plane the outlines are drawn in.
        pelnovel.SetPlane setPl = new pelnovel.SetPlane(this.model);
        TSG.Vector axisX = new TSG.Vector(1.0, 0.0, 0.0);
        TSG.Vector axisY = new TSG.Vector(0.0, 0.0, 1.0);
        setPl.AddList(points);
        setPl.Begin(new TSG.CoordinateSystem(new TSG.Point(0, 0, 0), axisX, axisY));
        double area = pelnovel.PolygonOperation.SummaryPolygonArea2D(points);
        setPl.End();

        if (Compare.LT(height, layerData.Heigth) && Compare.LT(length, layerData.Length))
        {
            result = codes.Finish;
        }
        else if (Compare.LT(height, layerData.Heigth))
        {
            result = codes.Variant;
        }
        else if (Compare.LT(length, layerData.Length))
        {
            result = codes.Size;
        }
        else if (Compare.GT(length, layerData.Length))
        {
            result = codes.Material;
        }
        else if (Compare.NE(length * height, area))
        {
            result = codes.Options;
        }

        return result;
    }

    /// <summary>
    /// X and Y are written between Begin and End of the object's own coordinate system. Z is
    /// written after End, so it is not read within that system.
    /// </summary>
    private void SetPositionValue3(TSG.Point newPoint, TSM.ModelObject mdObject)
    {
        pelnovel.SetPlane setPl = new pelnovel.SetPlane(this.model);
        setPl.AddPoints(new TSG.Point[] { newPoint });
        setPl.Begin(mdObject.GetCoordinateSystem());
        {
            mdObject.SetUserProperty(ResourceStringLoader.LookUpString(27516), newPoint.X);
            mdObject.SetUserProperty(ResourceStringLoader.LookUpString(27499), newPoint.Y);
        }
        setPl.End();
        mdObject.SetUserProperty(ResourceStringLoader.LookUpString(26774), newPoint.Z);
    }

    /// <summary>
    /// Inserts a helper plate from the given contour, uses it as the operative part of a boolean on
    /// the original plate, and then deletes the helper. If the helper fails to insert, no boolean
    /// is made.
    /// </summary>
    private void CreateTwoPlateForCornerPick(TSM.ContourPlate originalPlate, TSM.Contour uniqeCountor, bool isRight, CourseLayout layout)
    {
        TSM.ContourPlate newPlate = new TSM.ContourPlate();
        TSM.BooleanPart boolPart = new TSM.BooleanPart();

        newPlate.Contour = uniqeCountor;
        newPlate.Name = ResourceStringLoader.LookUpString(26757);
        newPlate.Class = ResourceStringLoader.LookUpString(27403);
        // Depth MIDDLE centres the thickness on the contour plane, and the plane was placed half
        // of that same length away.
        newPlate.Position.Depth = TSM.Position.DepthEnum.MIDDLE;

        if (isRight)
        {
            newPlate.Profile.ProfileString = ResourceStringLoader.LookUpString(27646) + layout.LeftSecondBrickLength;
        }
        else
        {
            newPlate.Profile.ProfileString = ResourceStringLoader.LookUpString(27646) + layout.RightSecondBrickLength;
        }

        if (!newPlate.Insert())
        {
            return;
        }

        boolPart = new TSM.BooleanPart();
        boolPart.Father = originalPlate;
        boolPart.SetOperativePart(newPlate);
        boolPart.Insert();

        newPlate.Delete();
    }

    private TSG.CoordinateSystem CreateBricksCuttingPlane(pelnovel.SetPlane setPl, List<BrickLayerData> layersData)
    {
        TSG.CoordinateSystem inpCoord = new TSG.CoordinateSystem();
        TSG.CoordinateSystem coordSys = inpCoord;

        // Without rotation the default coordinate system is returned and the layer bounds are not
        // recomputed.
        if (partRotationZ != 0.0)
        {
            SetPlane set = new SetPlane(this.model);
            set.Begin(inpCoord);

            // The wall rotation is negated and turned into radians, then applied to a point 1000
            // along X in the XZ plane around the origin. Example: a rotation of 30 gives an angle
            // of -30°, so the point moves to about X 866, Z -500.
            double angle = -partRotationZ * (Math.PI / 180);
            TSG.Point originPoint = new TSG.Point(0, 0, 0);
            // x for  0
            TSG.Point x = new TSG.Point(1000, 0, 0);

            double newX = Math.Cos(angle) * (x.X - originPoint.X) - (Math.Sin(angle) * (x.Z - originPoint.Z)) + originPoint.X;
            double newZ = Math.Sin(angle) * (x.X - originPoint.X) + (Math.Cos(angle) * (x.Z - originPoint.Z)) + originPoint.Z;

            x.X = newX;
            x.Z = newZ;

            set.AddPoints(new TSG.Point[] { originPoint, x });
            set.End();

            // The rotated direction becomes the X axis while the default Y axis is kept, giving a
            // plane tilted about global Y.
            coordSys = new TSG.CoordinateSystem(originPoint, new TSG.Vector(x - originPoint), inpCoord.AxisY);
            set.Begin(coordSys);
            {
                TSG.Point axisYPoint = new TSG.Point(0, 1000, 0);

                // Add axelY point
                set.AddPoints(new TSG.Point[] { axisYPoint });
            }

            set.End();

            // The layer bounds are recomputed in the tilted system, so later layout works from
            // limits measured along the rotated axes.
            this.SavePartOdds(setPl, layersData, coordSys);
        }

        return coordSys;
    }

    /// <summary>
    /// Find the minimum and maximum of all layer shapes in the given coordinate system and store them in every layer
    /// </summary>
    private void SavePartOdds(pelnovel.SetPlane setPl, List<BrickLayerData> layersData, TSG.CoordinateSystem coordSys)
    {
        // Collects one bounding box over all shape polygons of all layers. The min and max start
        // at the extreme double values so the first polygon always replaces them.
        List<TSG.Point> allPoints;
        TSG.Point min = new TSG.Point(double.MaxValue, double.MaxValue, double.MaxValue);
        TSG.Point max = new TSG.Point(double.MinValue, double.MinValue, double.MinValue);

        foreach (BrickLayerData layerData in layersData)
        {
            foreach (TSM.Polygon polygon in layerData.ShapePolygons)
            {
                allPoints = pelnovel.Geo.ConvertListPointsFromPolygon(polygon);

                setPl.AddList(allPoints);
                // Each polygon's points are registered and the extremes are read between Begin and
                // End of coordSys, so they are measured in that system.
                setPl.Begin(coordSys);
                {
                    double xPoint = allPoints.Max(a => a.X);
                    if (Compare.GT(xPoint, max.X))
                    {
                        max.X = xPoint;
                    }

                    double yPoint = allPoints.Max(a => a.Y);
                    if (Compare.GT(yPoint, max.Y))
                    {
                        max.Y = yPoint;
                    }

                    double zPoint = allPoints.Max(a => a.Z);
                    if (Compare.GT(zPoint, max.Z))
                    {
                        max.Z = zPoint;
                    }

                    xPoint = allPoints.Min(a => a.X);
                    if (Compare.LT(xPoint, min.X))
                    {
                        min.X = xPoint;
                    }

                    yPoint = allPoints.Min(a => a.Y);
                    if (Compare.LT(yPoint, min.Y))
                    {
                        min.Y = yPoint;
                    }

                    zPoint = allPoints.Min(a => a.Z);
                    if (Compare.LT(zPoint, min.Z))
                    {
                        min.Z = zPoint;
                    }
                }
                setPl.End();
            }
        }

        // Every layer gets the same bounds, the extremes over all layers, replacing each layer's
        // own Minimum and Maximum.
        layersData.ForEach(delegate(BrickLayerData l) { l.Maximum = max; });
        layersData.ForEach(delegate(BrickLayerData l) { l.Minimum = min; });
    }
}
