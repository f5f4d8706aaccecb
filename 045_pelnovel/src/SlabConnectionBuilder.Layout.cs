/*
 * Places two marker beams, sets the work plane used for a row of details, computes where those
 * details fall along that plane's X axis, and then moves the plane to a joint position.
 * ApplyLayoutPlane and CreateMarkerBeams both start from the beam's own coordinate system and turn
 * it over when IsSolidOnLowerSide(parent) is false. CalculateLayout measures in whatever plane is
 * current and writes its results into shared fields: segmentLengths, edgeIndex, cutPoints,
 * centerPoints, all, distanceMarks1 and bottomPoints. PlaceDistributionLine draws from the first
 * to the last point in all, so CalculateLayout has to fill that list before the line is drawn.
 * InCurrentPlane lets each new frame be written relative to the plane already in force.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using System.Collections;
using System;
using pelnovel;
using System.Collections.Generic;

partial class SlabConnectionBuilder
{
    // Insert the two marker beams
    public void CreateMarkerBeams(Beam mybeam, Part parent)
    {
        {
            {
                // parent is selected so it is read from the model before three of its report
                // properties are read into minX, minY and minZ.
                parent.Select();
                double minX = 0, minY = 0, minZ = 0;
                parent.GetReportProperty(StringTableLoader.GetString(5848), ref minX);
                parent.GetReportProperty(StringTableLoader.GetString(5842), ref minY);
                parent.GetReportProperty(StringTableLoader.GetString(5844), ref minZ);
                WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
                // The plane in force on entry is kept here and restored only after both beams are
                // inserted; every step in between changes the model's current work plane.
                TransformationPlane currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();
                workPlaneHandler.SetCurrentTransformationPlane(new TransformationPlane());
                // The plane was just reset to global, so secondBeam is a 100-long stub rising
                // along global Z from the point read from parent.
                secondBeam = new Beam(new Point(minX, minY, minZ), new Point(minX, minY, minZ + 100));
                secondBeam.Class = StringTableLoader.GetString(10874);
                secondBeam.Profile.ProfileString = StringTableLoader.GetString(5792);
                secondBeam.Insert();
                mybeam.Select();
                CoordinateSystem coordinateSystem = mybeam.GetCoordinateSystem();
                workPlaneHandler.SetCurrentTransformationPlane(new TransformationPlane(coordinateSystem));
                // The replacement frame keeps Y and reverses X, so Z reverses too (-X × Y = -Z);
                // this turns the beam frame 180° about its Y axis.
                if (!IsSolidOnLowerSide(parent))
                {
                    workPlaneHandler.SetCurrentTransformationPlane(InCurrentPlane(new CoordinateSystem(new Point(0, 0, 0), new Vector(-1000, 0, 0), new Vector(0, 1000, 0))));
                }
                Point mPoint = new Point();
                // mPoint comes back in the plane now current, so endMarkerBeam rises 100 along
                // that plane's Z, which points the other way when the frame was turned over.
                FindIntersectionPoint(mybeam, parent, ref mPoint);
                endMarkerBeam = new Beam(new Point(mPoint), new Point(mPoint.X, mPoint.Y, mPoint.Z + 100));
                endMarkerBeam.Class = StringTableLoader.GetString(10874);
                endMarkerBeam.Profile.ProfileString = StringTableLoader.GetString(5792);
                //Insert the beam object into the model.
                endMarkerBeam.Insert();
                // This puts back the plane saved on entry, so callers see the work plane they had
                // before.
                workPlaneHandler.SetCurrentTransformationPlane(currentTransformationPlane);
            }
        }
    }
    // Set the work plane used for the layout
    public void ApplyLayoutPlane(Beam mybeam, Part parent)
    {
        WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
        CoordinateSystem temporaryCoordinates = mybeam.GetCoordinateSystem();
        workPlaneHandler.SetCurrentTransformationPlane(new TransformationPlane(temporaryCoordinates));
        // This uses the same turn-over rule as CreateMarkerBeams, so both methods start from the
        // same frame for a given parent.
        if (!IsSolidOnLowerSide(parent))
        {
            workPlaneHandler.SetCurrentTransformationPlane(InCurrentPlane(new CoordinateSystem(new Point(0, 0, 0), new Vector(-1000, 0, 0), new Vector(0, 1000, 0))));
        }
        // CreateBorderBeam runs in the beam frame, before the origin is moved for the offset
        // system.
        CreateBorderBeam(mybeam, parent);
        CoordinateSystem curCoordinates = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
        // Offset systems 0, 1, 3, 4, 6 and 7 take their origin from the start. Systems 2, 5 and 8
        // take it from the midpoint. Any other value, negatives included, takes its axes from the
        // beam.
        if (dataPlugin.topOffsetSystem == 0 || dataPlugin.topOffsetSystem == 1 || dataPlugin.topOffsetSystem == 3 || dataPlugin.topOffsetSystem == 4 || dataPlugin.topOffsetSystem == 6 || dataPlugin.topOffsetSystem == 7)
        {
            SetOriginFromStart(ref curCoordinates);
        }
        else if (dataPlugin.topOffsetSystem == 2 || dataPlugin.topOffsetSystem == 5 || dataPlugin.topOffsetSystem == 8)
        {
            SetOriginAtMidpoint(parent, ref curCoordinates);
        }
        else
        {
            SetAxesFromBeam(ref curCoordinates);
        }
        // InCurrentPlane composes onto the plane already in force, so each plane set in this
        // method moves relative to the previous one, not from global.
        workPlaneHandler.SetCurrentTransformationPlane(InCurrentPlane(curCoordinates));
        // curCoordinates is reset to a unit frame at the current origin. ApplyTopOffset receives
        // this object, so only changes it makes to that object's origin or axes move the final
        // plane. If it leaves the object unchanged, the plane stays where it is.
        curCoordinates = new CoordinateSystem(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 1000, 0));
        ApplyTopOffset(mybeam, parent, curCoordinates);
        workPlaneHandler.SetCurrentTransformationPlane(InCurrentPlane(curCoordinates));
    }
    // The builder gives each new work plane in the coordinates of the plane current at the time (the wall's frame,
    // as pelnovel.SetPlane.Begin and 031 do), while a TransformationPlane reads global coordinates; this carries the
    // frame to global first, so the layout keeps the wall's axes (X along, Y up the wall, Z across).
    private TransformationPlane InCurrentPlane(CoordinateSystem frame)
    {
        Matrix toGlobal = model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal;
        Point origin = toGlobal.Transform(frame.Origin);
        // Axes are taken as differences of transformed points because transforming a point
        // includes the translation. Example: the current origin is at global (5000,0,0) with no
        // rotation, and the frame axis is (-1000,0,0). The origin maps to (5000,0,0) and the axis
        // end to (4000,0,0), giving the axis (-1000,0,0).
        return new TransformationPlane(origin, new Vector(toGlobal.Transform(frame.Origin + frame.AxisX) - origin),
                                       new Vector(toGlobal.Transform(frame.Origin + frame.AxisY) - origin));
    }
    // Calculate the positions along the X axis of the work plane
    public void CalculateLayout(Beam mybeam, Part parent)
    {
        double beamStart, beamEnd, beamMiddle;
        double bottom = 0;
        double top = 0;
        double middle = 0;
        // Both solids are measured in the current work plane, so every X in this method is along
        // that plane's X axis.
        Solid beamSolid = mybeam.GetSolid();
        Solid parentSolid = parent.GetSolid();
        beamStart = beamSolid.MinimumPoint.X;
        beamEnd = beamSolid.MaximumPoint.X;
        beamMiddle = (beamSolid.MinimumPoint.X + beamSolid.MaximumPoint.X) / 2;
        if (dataPlugin.topOffsetSystem == 1 || dataPlugin.topOffsetSystem == 4 || dataPlugin.topOffsetSystem == 7)
        {
            // These systems take bottom from the minimum and top from the maximum X, so the range
            // runs in the positive X direction.
            bottom = parentSolid.MinimumPoint.X;
            top = parentSolid.MaximumPoint.X;
            middle = (parentSolid.MinimumPoint.X + parentSolid.MaximumPoint.X) / 2;
        }
        else if (dataPlugin.topOffsetSystem == 0 || dataPlugin.topOffsetSystem == 3 || dataPlugin.topOffsetSystem == 6)
        {
            //Scan the parent solid with lines parallel to the X axis
            ArrayList intersections = new ArrayList();
            ArrayList allIntersections = new ArrayList();
            double minFound = double.MaxValue;
            double maxFound = double.MinValue;
            double maxY = parentSolid.MaximumPoint.Y;
            double minY = parentSolid.MinimumPoint.Y;
            double minX = parentSolid.MinimumPoint.X;
            double maxX = parentSolid.MaximumPoint.X;
            // Eleven scan lines run across the parent at Z = 0. One is 0.26 above minY, eight are
            // at minY + i·step for i = 1..8, and two are added when i = 9: one at minY + 9·step
            // and one 0.26 below maxY.
            double step = (maxY - minY) / 10;
            for (int i = 0; i < 10; i++)
            {
                if (i == 0)
                {
                    // The 0.26 inset keeps the outer lines just inside the bounding box, so they
                    // cross the solid instead of running along its edge faces. The 5 extension
                    // past each X bound keeps the ends outside the solid.
                    intersections = parentSolid.Intersect(new Point(minX - 5, minY + 0.26, 0), new Point(maxX + 5, minY + 0.26, 0));
                }
                else if (i < 9)
                {
                    intersections = parentSolid.Intersect(new Point(minX - 5, minY + i * step, 0), new Point(maxX + 5, minY + i * step, 0));
                }
                if (i == 9)
                {
                    intersections = parentSolid.Intersect(new Point(minX - 5, minY + i * step, 0), new Point(maxX + 5, minY + i * step, 0));
                    allIntersections.AddRange(intersections);
                    intersections = new ArrayList();
                    // This extra line is added to allIntersections by the AddRange after this
                    // block, so i = 9 contributes two lines.
                    intersections = parentSolid.Intersect(new Point(minX - 5, maxY - 0.26, 0), new Point(maxX + 5, maxY - 0.26, 0));
                }
                allIntersections.AddRange(intersections);
                intersections = new ArrayList();
            }
            // The smallest and largest X among all crossings become bottom and top. If no line
            // meets the solid, both stay at 0 and middle is 0.
            for (int i = 0; i < allIntersections.Count; i++)
            {
                Point intersection = allIntersections[i] as Point;
                if (intersection.X < minFound)
                {
                    bottom = intersection.X;
                    minFound = intersection.X;
                }
                if (intersection.X > maxFound)
                {
                    top = intersection.X;
                    maxFound = intersection.X;
                }
            }
            middle = (bottom + top) / 2;
        }
        else if (dataPlugin.topOffsetSystem == 2 || dataPlugin.topOffsetSystem == 5 || dataPlugin.topOffsetSystem == 8)
        {
            firstBeam.Select();
            Line xAxis = new Line(new Point(0, 0, 0), new Point(1000, 0, 0));
            // Projecting onto the X axis through the origin keeps only the point's X, so bottom
            // and top are firstBeam's end X values. bottom exceeds top when firstBeam runs toward
            // -X.
            Point startProjection = Projection.PointToLine(firstBeam.StartPoint, xAxis);
            Point endProjection = Projection.PointToLine(firstBeam.EndPoint, xAxis);
            bottom = startProjection.X;
            top = endProjection.X;
            middle = (bottom + top) / 2;
        }
        else
        {
            firstBeam.Select();
            // Other offset systems read firstBeam's end X values directly.
            bottom = firstBeam.StartPoint.X;
            top = firstBeam.EndPoint.X;
            middle = (bottom + top) / 2;
        }
        // coordT is the beam's extent along X and coordU is the parent range found above. Both are
        // absolute values, so they do not depend on direction.
        coordT = Math.Abs(beamEnd - beamStart);
        coordU = Math.Abs(top - bottom);
        // extraStartCount is the count returned by ParseFloatList, while extraStartTotal sums
        // every entry put in extraStartDistances.
        extraStartCount = Input.ParseFloatList(dataPlugin.extraDistStart, ref extraStartDistances);
        extraStartTotal = 0;
        for (int i = 0; i < extraStartDistances.Count; i++)
        {
            extraStartTotal += extraStartDistances[i];
        }
        // The count is capped at ComponentLimits.MaxExtra, while the total still sums every parsed
        // value.
        if (extraStartCount > ComponentLimits.MaxExtra)
            extraStartCount = ComponentLimits.MaxExtra;
        // A total under 0.1, whether negative or near zero, switches the start extras off
        // entirely.
        if (extraStartTotal < 0.1)
        {
            extraStartTotal = 0;
            extraStartCount = 0;
        }
        // Clamped into 0..ComponentLimits.MaxExtra so the spacing divisor is at least 1 and the gap
        // slots stay bounded.
        if (dataPlugin.numberExtraDet < 0)
            dataPlugin.numberExtraDet = 0;
        else if (dataPlugin.numberExtraDet > ComponentLimits.MaxExtra)
            dataPlugin.numberExtraDet = ComponentLimits.MaxExtra;
        // End extras follow the same rules as the start extras: parse, sum all entries, cap the
        // count, and drop them all when the total is under 0.1.
        extraEndCount = Input.ParseFloatList(dataPlugin.extraDistEnd, ref extraEndDistances);
        extraEndTotal = 0;
        for (int i = 0; i < extraEndDistances.Count; i++)
        {
            extraEndTotal += extraEndDistances[i];
        }
        if (extraEndCount > ComponentLimits.MaxExtra)
            extraEndCount = ComponentLimits.MaxExtra;
        if (extraEndTotal < 0.1)
        {
            extraEndTotal = 0;
            extraEndCount = 0;
        }
        // Determine the start position and the length available for the details
        switch (dataPlugin.locationSystem)
        {
            // Each case sets coordV, the length to fill, and overwrites dataPlugin.distStart with
            // an absolute X where the row starts, in place of the offset given. A locationSystem
            // outside 0..6 leaves both as they were.
            case 0:
                {
                    double overlapStart = bottom > beamStart ? bottom : beamStart;
                    double overlapEnd = top < beamEnd ? top : beamEnd;
                    if (overlapEnd < overlapStart)
                    {
                        double swap = overlapEnd;
                        overlapEnd = overlapStart;
                        overlapStart = swap;
                    }
                    // Case 0 uses the overlap of the parent and beam ranges. Example: bottom 0,
                    // top 3000, beamStart 500, beamEnd 4000, distStart 100, distEnd 200. The
                    // overlap is 500..3000, so coordV = 2500 - 300 = 2200 and distStart becomes
                    // 600. When the ranges miss each other, the swap measures the gap between them
                    // instead.
                    coordV = Math.Abs(overlapEnd - overlapStart) - dataPlugin.distStart - dataPlugin.distEnd;
                    dataPlugin.distStart = overlapStart + dataPlugin.distStart;
                }
                break;
            case 1:
                {
                    // Case 1 spans the whole beam from beamStart, and case 2 spans the parent
                    // range from bottom.
                    coordV = coordT - dataPlugin.distStart - dataPlugin.distEnd;
                    dataPlugin.distStart = dataPlugin.distStart + beamStart;
                }
                break;
            case 2:
                {
                    coordV = coordU - dataPlugin.distStart - dataPlugin.distEnd;
                    dataPlugin.distStart = dataPlugin.distStart + bottom;
                }
                break;
            case 3:
                {
                    // Case 3 runs from the beam start to the parent top, and case 4 runs from the
                    // parent bottom to the beam end.
                    coordV = top - beamStart - dataPlugin.distStart - dataPlugin.distEnd;
                    dataPlugin.distStart = dataPlugin.distStart + beamStart;
                }
                break;
            case 4:
                {
                    coordV = beamEnd - bottom - dataPlugin.distStart - dataPlugin.distEnd;
                    dataPlugin.distStart = bottom + dataPlugin.distStart;
                }
                break;
            case 5:
                {
                    // Cases 5 and 6 centre the row. It runs from the middle minus distStart to the
                    // middle plus distEnd, using the beam's middle in case 5 and the parent's
                    // middle in case 6.
                    coordV = dataPlugin.distStart + dataPlugin.distEnd;
                    dataPlugin.distStart = beamMiddle - dataPlugin.distStart;
                }
                break;
            case 6:
                {
                    coordV = dataPlugin.distStart + dataPlugin.distEnd;
                    dataPlugin.distStart = middle - dataPlugin.distStart;
                }
                break;
        }
        // Example: coordV 2200, start extras 100 and 200, end extra 200, numberExtraDet 1. Then
        // coordW = 2200 - 300 - 200 = 1700 and detailSpacing = 1700 / 2 = 850.
        coordW = coordV - extraStartTotal - extraEndTotal;
        detailSpacing = coordW / (dataPlugin.numberExtraDet + 1);
        // segmentLengths ends up holding the start X, then the start extras, then numberExtraDet +
        // 1 equal gaps, then the end extras. edgeIndex tracks the next free slot and ends at 2 +
        // start count + numberExtraDet + end count.
        edgeIndex = 2;
        segmentLengths[0] = dataPlugin.distStart;
        segmentLengths[1] = coordV;
        // The row's two ends are appended to centerPoints: the start for leftRight 0 or 2 and the
        // end for leftRight 0 or 1. Nothing here clears that list or the other point lists, so
        // repeated calls add to them.
        if (dataPlugin.leftRight == 0 || dataPlugin.leftRight == 2)
            centerPoints.Add(new Point(segmentLengths[0], 0, 0));
        if (dataPlugin.leftRight == 0 || dataPlugin.leftRight == 1)
        {
            centerPoints.Add(new Point(segmentLengths[0] + segmentLengths[1], 0, 0));
        }
        // basePoint sits halfway between bottom and top, the same value as middle in every branch.
        basePoint = new Point((bottom + top) / 2, 0, 0);
        //Extra distances at the start
        if (extraStartTotal > 0)
        {
            // The start extras overwrite slot 1, which held coordV, and then the slots after it.
            for (int i = 0; i < extraStartCount; i++)
            {
                segmentLengths[i + 1] = extraStartDistances[i];
            }
            edgeIndex += extraStartCount;
        }
        //Evenly spaced distances between the extra distances
        if (dataPlugin.numberExtraDet > 0)
        {
            // The first gap slot follows the last start extra. With numberExtraDet n, this fills n
            // + 1 slots, and the last of them is the new edgeIndex - 1.
            for (int i = 0; i < dataPlugin.numberExtraDet + 1; i++)
            {
                segmentLengths[edgeIndex - 1 + i] = detailSpacing;
            }
            edgeIndex += dataPlugin.numberExtraDet;
        }
        else
        {
            // With no extra details there is a single gap, and it equals coordW.
            segmentLengths[edgeIndex - 1] = detailSpacing;
        }
        //Extra distances at the end
        if (extraEndTotal > 0)
        {
            for (int i = 0; i < extraEndCount; i++)
            {
                // The end extras go after the last gap, so their running sum ends exactly at the
                // row end.
                segmentLengths[edgeIndex + i] = extraEndDistances[i];
            }
            edgeIndex += extraEndCount;
        }
        double disBetSum = 0;
        // With the example segments 600, 100, 200, 850, 850, 200, the running sums are 600, 700,
        // 900, 1750, 2600, 2800. cutPoints takes only the inner four, leaving out the row start
        // and end.
        for (int i = 0; i < edgeIndex; i++)
        {
            disBetSum = disBetSum + segmentLengths[i];
            if (i != 0 && i != edgeIndex - 1)
                cutPoints.Add(new Point(disBetSum, 0, 0));
        }
        // leftRight 2 drops the last running position, so the end point is left out of the placed
        // positions.
        if (dataPlugin.leftRight == 2)
        {
            edgeIndex = edgeIndex - 1;
        }
        if (dataPlugin.leftRight == 1)
        {
            // leftRight 1 merges the first gap into the start so the start point itself is not
            // placed, then shifts later gaps down by one.
            segmentLengths[0] = segmentLengths[0] + segmentLengths[1];
            for (int i = 1; i < edgeIndex - 1; i++)
            {
                segmentLengths[i] = segmentLengths[i + 1];
            }
            edgeIndex = edgeIndex - 1;
        }
        disBetSum = 0;
        // For leftRight 0, all gets all six sums from the example. For leftRight 2 it stops at
        // 2600. For leftRight 1 the segments become 700, 200, 850, 850, 200, which gives 700, 900,
        // 1750, 2600, 2800.
        for (int i = 0; i < edgeIndex; i++)
        {
            disBetSum = disBetSum + segmentLengths[i];
            all.Add(new Point(disBetSum, 0, 0));
        }
        if (dataPlugin.interSwitch == 1)
        {
            // When interSwitch is 1, the parent range is drawn as a line on the X axis.
            UI.DrawLine(new Point(bottom, 0, 0), new Point(top, 0, 0));
        }
        //Keep only the listed distances that lie between bottom and top
        List<double> strLine1 = new List<double>();
        List<double> strLine2 = new List<double>();
        // Listed values are kept only when strictly inside bottom..top, so values equal to either
        // end are dropped. When bottom exceeds top, none pass.
        Input.ParseFloatList(dataPlugin.distanceList1, ref strLine1);
        Input.ParseFloatList(dataPlugin.distanceList2, ref strLine2);
        double yLen;
        for (int i = 0; i < strLine1.Count; i++)
        {
            yLen = strLine1[i];
            if (bottom < yLen && yLen < top)
            {
                distanceMarks1.Add(new Point(yLen, 0, 0));
            }
        }
        for (int i = 0; i < strLine2.Count; i++)
        {
            yLen = strLine2[i];
            if (bottom < yLen && yLen < top)
            {
                bottomPoints.Add(new Point(yLen, 0, 0));
            }
        }
    }
    // Set the work plane at the chosen joint position and draw the distribution line
    public void PlaceDistributionLine(Beam mybeam, Part parent)
    {
        // jointsSecCB picks the reference height in the switch below, and jointDisVal is the
        // distance the position is shifted back along vector2.
        int counterplatetypecheckBox = dataPlugin.jointsSecCB;
        double distanceSide = dataPlugin.jointDisVal;
        Vector vector1 = null;
        // ComputeDirection fills each vector for the code passed. vector3 sets the direction of l4
        // and vector2 sets the shift.
        ComputeDirection(mybeam, parent, 3, ref vector1);
        Vector vector2 = null;
        ComputeDirection(mybeam, parent, 2, ref vector2);
        Vector vector3 = null;
        ComputeDirection(mybeam, parent, 7, ref vector3);
        mybeam.Select();
        var solidIer = mybeam.GetSolid();
        double distanceMax = Distance.PointToPoint(new Point(0, 0, 0), solidIer.MinimumPoint);
        double distanceMix = Distance.PointToPoint(new Point(0, 0, 0), solidIer.MaximumPoint);
        // toDistance is the larger of the two distances from the origin to the beam's bounding
        // corners, and it sets the half-length of the line along Z used below.
        double toDistance = distanceMax;
        if (distanceMax < distanceMix)
        {
            toDistance = distanceMix;
        }
        // l4 is built from a copy of vector3's coordinates, so the Normalize on the next line does
        // not change its direction.
        Line l4 = new Line(new Point(0, 0, 0), new Point(vector3));
        vector3.Normalize(1500);
        Point point_Cross = null;
        Point crossNew = null;
        var planeSetObj = new SetPlane(model);
        Point min = null, max = null;
        Point e = null, f = null;
        CoordinateSystem workCoordinate = mybeam.GetCoordinateSystem();
        // min, max, e and f are handed to the SetPlane object between Begin and End. The planes
        // below are built from whatever values they hold afterwards.
        planeSetObj.Begin(workCoordinate.Origin, workCoordinate.AxisX, workCoordinate.AxisY);
        mybeam.Select();
        solidIer = mybeam.GetSolid();
        min = solidIer.MinimumPoint;
        max = solidIer.MaximumPoint;
        e = solidIer.MinimumPoint;
        e.X = e.X + 100;
        f = solidIer.MaximumPoint;
        f.X = f.X + 100;
        planeSetObj.AddPoints(min);
        planeSetObj.AddPoints(max);
        planeSetObj.AddPoints(e);
        planeSetObj.AddPoints(f);
        planeSetObj.End();
        Point g4 = new Point(e.X, e.Y + 100, e.Z);
        Point h4 = new Point(f.X, f.Y + 100, f.Z);
        Vector subLine1 = new Vector(e - min);
        Vector subLine2 = new Vector(g4 - min);
        Vector subLine3 = new Vector(f - max);
        Vector subLine4 = new Vector(h4 - max);
        // myPlane1 passes through min and myPlane2 through max. Each is spanned by the offsets
        // toward e and g4, or toward f and h4.
        GeometricPlane myPlane1 = new GeometricPlane(min, subLine1, subLine2);
        GeometricPlane myPlane2 = new GeometricPlane(max, subLine3, subLine4);
        Line myLine1 = new Line(new Point(0, 0, toDistance), new Point(0, 0, -toDistance));
        // Both crossings lie on the Z axis of the current plane. After the swap below, point_Cross
        // is the lower one and crossNew the higher.
        point_Cross = Intersection.LineToPlane(myLine1, myPlane2);
        crossNew = Intersection.LineToPlane(myLine1, myPlane1);
        if (point_Cross.Z > crossNew.Z)
        {
            Point variable = new Point(crossNew);
            crossNew = new Point(point_Cross);
            point_Cross = new Point(variable);
        }
        Point point1 = new Point(100, 0, 0);
        Point point2 = new Point(0, 100, 0);
        Vector vectorOne = new Vector(point1 - new Point(0, 0, 0));
        Vector vectorTwo = new Vector(point2 - new Point(0, 0, 0));
        double x = 0;
        double z = 0;
        // vector2 is scaled to jointDisVal, so each case below steps back that far along it.
        vector2.Normalize(distanceSide);
        GeometricPlane P = new GeometricPlane();
        Point lineAndPlane = null;
        // Cases 0 and 1 use the lower crossing, cases 2 and 3 the midpoint, and cases 4 and 5 the
        // upper crossing. Even cases keep only the height, taking the point on l4 through a plane
        // of constant Z there. Odd cases use the shifted point as it is, and any other value
        // leaves x and z at 0.
        switch (counterplatetypecheckBox)
        {
            case 0:
                // The plane is spanned by the X and Y directions, so it lies at the shifted
                // point's Z, and l4 is cut at that height.
                P = new GeometricPlane(new Point(point_Cross.X - vector2.X, 0, point_Cross.Z - vector2.Z), vectorOne, vectorTwo);
                lineAndPlane = Intersection.LineToPlane(l4, P);
                x = lineAndPlane.X;
                z = lineAndPlane.Z;
                break;
            case 1:
                // Example: with point_Cross (0,0,-150) and vector2 (0,0,50), case 1 gives x = 0
                // and z = -200.
                x = point_Cross.X - vector2.X;
                z = point_Cross.Z - vector2.Z;
                break;
            case 2:
                P = new GeometricPlane(new Point((point_Cross.X + crossNew.X) / 2 - vector2.X, 0, (point_Cross.Z + crossNew.Z) / 2 - vector2.Z), vectorOne, vectorTwo);
                lineAndPlane = Intersection.LineToPlane(l4, P);
                x = lineAndPlane.X;
                z = lineAndPlane.Z;
                break;
            case 3:
                x = (point_Cross.X + crossNew.X) / 2 - vector2.X;
                z = (point_Cross.Z + crossNew.Z) / 2 - vector2.Z;
                break;
            case 4:
                P = new GeometricPlane(new Point(crossNew.X - vector2.X, 0, crossNew.Z - vector2.Z), vectorOne, vectorTwo);
                lineAndPlane = Intersection.LineToPlane(l4, P);
                x = lineAndPlane.X;
                z = lineAndPlane.Z;
                break;
            case 5:
                x = crossNew.X - vector2.X;
                z = crossNew.Z - vector2.Z;
                break;

        }
        // The new origin is given in the plane in force after SetPlane.End, and the axes keep that
        // plane's directions.
        TransformationPlane gussetPlane = InCurrentPlane(new CoordinateSystem(new Point(x, 0, z), new Vector(1000, 0, 0), new Vector(0, 1000, 0)));
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(gussetPlane);
        // Only distriSwitch 1 draws the line. Any other value leaves just the moved work plane.
        if (dataPlugin.distriSwitch != 1)
        {
            return;
        }
        // all[0] and all[all.Count - 1] need all to be non-empty, which it is only after
        // CalculateLayout has added positions to it.
        UI.DrawLine(all[0], all[all.Count - 1], UI.black);
    }
}
