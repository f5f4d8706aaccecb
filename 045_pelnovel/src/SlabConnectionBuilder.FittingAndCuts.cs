/*
 * Places a fitting and cuts on a part relative to a beam, reading its settings from dataPlugin and
 * the firstBeam field. CreateFitting and ApplyCuts both take the beam solid's lowest and highest
 * corners, span a plane through each, and intersect a line with them to get a lower and an upper
 * level point. CreateFitting then projects an end of firstBeam onto a cut plane at one of those
 * levels and inserts a Fitting on the part. ApplyCuts fills in default sizes. For each reference
 * point it then either cuts recesses directly or collects contour plates from CreateContourPlate,
 * which CutPartsWithContourPlates then uses to cut the part. The pelnovel.SetPlane Begin and End
 * calls are opened and closed in pairs within each method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;

internal partial class SlabConnectionBuilder
{
    /// <summary>
    /// Inserts one Fitting on part unless dataPlugin.cutsCB1 is 0, in which case it returns after
    /// the geometry is worked out and creates nothing. The fitting plane lies on a cut plane that
    /// cutsCB3 places relative to the points where a line from firstBeam's start meets the beam
    /// solid's lower and upper bounding planes, shifted by offs1 along the mode-3 direction.
    /// </summary>
    public void CreateFitting(Beam beam, Part part)
    {
        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);

        // offs1 goes through Input.Def with 0 before it is read as the cut offset below.
        pelnovel.Input.Def(ref dataPlugin.offs1, 0);

        //gets direction
        T3D.Vector direction = null;
        ComputeDirection(beam, part, 3, ref direction);

        T3D.Vector partDirection = null;
        ComputeDirection(beam, part, 1, ref partDirection);
        T3D.Vector sideDirection = null;
        ComputeDirection(beam, part, 7, ref sideDirection);

        // Scaled to 2000 so that shiftedStart lies 2000 from firstBeam's start along it; startLine
        // through these two points is what meets the level planes further down.
        direction.Normalize(2000);

        //Drops points to flat vector
        T3D.Point startPoint = firstBeam.StartPoint;
        T3D.Point endPoint = firstBeam.EndPoint;

        T3D.Point shiftedStart = new T3D.Point(startPoint.X + direction.X, startPoint.Y + direction.Y, startPoint.Z + direction.Z);

        //Intersection points of wall and slab
        T3D.Point lowerIntersection = null;
        T3D.Point upperIntersection = null;

        //Flat cut points for intersection points
        T3D.Point minPoint = null;
        T3D.Point maxPoint = null;
        T3D.Point minPointShifted = null;
        T3D.Point maxPointShifted = null;

        T3D.Line startLine = new T3D.Line(startPoint, shiftedStart);
        // A line along global Z through the origin, used only to compare which bounding plane lies
        // higher.
        T3D.Line verticalLine = new T3D.Line(new T3D.Point(0, 0, 0), new T3D.Point(0, 0, 1000));
        Tekla.Structures.Model.Solid solid = beam.GetSolid();

        // The beam solid's minimum and maximum corners, plus copies moved 100 in X, are passed to
        // setPlane between a Begin in the beam's own coordinate system and its End.
        T3D.CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
        setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
        beam.Select();
        solid = beam.GetSolid();
        minPoint = solid.MinimumPoint;
        maxPoint = solid.MaximumPoint;
        minPointShifted = solid.MinimumPoint;
        minPointShifted.X += 100;
        maxPointShifted = solid.MaximumPoint;
        maxPointShifted.X += 100;
        setPlane.AddPoints(new T3D.Point[] { minPoint });
        setPlane.AddPoints(new T3D.Point[] { maxPoint });
        setPlane.AddPoints(new T3D.Point[] { minPointShifted });
        setPlane.AddPoints(new T3D.Point[] { maxPointShifted });
        setPlane.End();


        // Each raised point sits 100 in Y from its shifted point, which gives two spanning vectors
        // per corner. If the points keep the coordinates read from the solid, these are (100,0,0)
        // and (100,100,0), so each plane is level in Z through its corner.
        T3D.Point minPointRaised = new T3D.Point(minPointShifted.X, minPointShifted.Y + 100, minPointShifted.Z);
        T3D.Point maxPointRaised = new T3D.Point(maxPointShifted.X, maxPointShifted.Y + 100, maxPointShifted.Z);

        //Calculates vectors of lines gained from points
        T3D.Vector minVectorX = new T3D.Vector(minPointShifted - minPoint);
        T3D.Vector minVectorY = new T3D.Vector(minPointRaised - minPoint);
        T3D.Vector maxVectorX = new T3D.Vector(maxPointShifted - maxPoint);
        T3D.Vector maxVectorY = new T3D.Vector(maxPointRaised - maxPoint);

        //Makes planes for finding out which line meets one of them first
        T3D.GeometricPlane minPlane = new T3D.GeometricPlane(minPoint, minVectorX, minVectorY);
        T3D.GeometricPlane maxPlane = new T3D.GeometricPlane(maxPoint, maxVectorX, maxVectorY);

        //Gets wall and slab intersection points
        lowerIntersection = T3D.Intersection.LineToPlane(verticalLine, minPlane);
        upperIntersection = T3D.Intersection.LineToPlane(verticalLine, maxPlane);

        // Swapped as a set so that from here on "min" names the plane, corner, vectors and
        // intersection at the lower Z; for example, intersections at Z 300 and 0 become lower 0
        // and upper 300.
        if (lowerIntersection.Z > upperIntersection.Z)
        {
            T3D.Point tempPoint = new T3D.Point(minPoint);
            minPoint = maxPoint;
            maxPoint = tempPoint;

            T3D.Vector tempVectorX = new T3D.Vector(minVectorX);
            minVectorX = maxVectorX;
            maxVectorX = tempVectorX;

            T3D.Vector tempVectorY = new T3D.Vector(minVectorY);
            minVectorY = maxVectorY;
            maxVectorY = tempVectorY;

            T3D.Point tempIntersection = lowerIntersection;
            lowerIntersection = upperIntersection;
            upperIntersection = tempIntersection;

            T3D.GeometricPlane tempPlane = new T3D.GeometricPlane();
            tempPlane = minPlane;
            minPlane = maxPlane;
            maxPlane = tempPlane;
        }

        // Crossing partDirection with global Z gives a horizontal vector at right angles to
        // partDirection; it is zero if partDirection is vertical.
        T3D.Vector verticalVector = new T3D.Vector(0, 0, 1000);
        T3D.Vector normal = partDirection.Cross(verticalVector);

        setPlane.Begin(upperIntersection, partDirection, normal);
        firstBeam.Select();

        startPoint = firstBeam.StartPoint;
        endPoint = firstBeam.EndPoint;
        // Ordered so that startPoint is the end of firstBeam with the lower Z.
        if (startPoint.Z > endPoint.Z)
        {
            startPoint = firstBeam.EndPoint;
            endPoint = firstBeam.StartPoint;
        }

        firstBeam.Select();
        setPlane.AddPoints(new T3D.Point[] { startPoint });
        setPlane.AddPoints(new T3D.Point[] { endPoint });
        setPlane.End();

        // Points on startLine at the lower and upper level; cutPosition chooses between them.
        T3D.Point firstPlanePoint = T3D.Intersection.LineToPlane(startLine, minPlane);
        T3D.Point secondPlanePoint = T3D.Intersection.LineToPlane(startLine, maxPlane);

        int fittingSide = dataPlugin.cutsCB1;
        int cutPosition = dataPlugin.cutsCB3;
        double offset = dataPlugin.offs1;

        // A cutsCB1 of 0 means no fitting.
        if (fittingSide == 0)
        {
            return;
        }

        T3D.Point cutPoint = new T3D.Point();
        T3D.Vector axisX = new T3D.Vector();
        // cutPosition 0 uses the lower level, 1 the midpoint and 2 the upper level, each moved
        // offset along direction. For example, levels at Z 0 and 200 with direction along +Z and
        // offset 50 give Z 50, 150 and 250. Any other value leaves cutPoint at (0,0,0).
        if (cutPosition == 0)
        {
            direction.Normalize(offset);
            cutPoint.X = firstPlanePoint.X + direction.X;
            cutPoint.Y = firstPlanePoint.Y + direction.Y;
            cutPoint.Z = firstPlanePoint.Z + direction.Z;
        }
        else if (cutPosition == 1)
        {
            direction.Normalize(offset);
            cutPoint.X = (firstPlanePoint.X + secondPlanePoint.X) / 2 + direction.X;
            cutPoint.Y = (firstPlanePoint.Y + secondPlanePoint.Y) / 2 + direction.Y;
            cutPoint.Z = (firstPlanePoint.Z + secondPlanePoint.Z) / 2 + direction.Z;
        }
        else if (cutPosition == 2)
        {
            direction.Normalize(offset);
            cutPoint.X = secondPlanePoint.X + direction.X;
            cutPoint.Y = secondPlanePoint.Y + direction.Y;
            cutPoint.Z = secondPlanePoint.Z + direction.Z;
        }

        //Makes plane and cuts part
        T3D.GeometricPlane cutPlane = new GeometricPlane(cutPoint, partDirection, new T3D.Vector(0, 1000, 0));

        T3D.Point origin = new T3D.Point();

        // fittingSide 1 projects the lower end of firstBeam and takes partDirection as AxisX.
        // Sides 2 and 3 project the upper and lower end respectively, both with AxisX running
        // along firstBeam from StartPoint to EndPoint as stored, not as reordered above. Other
        // values leave origin at (0,0,0) and AxisX as a zero vector.
        if (fittingSide == 1)
        {
            origin = T3D.Projection.PointToPlane(startPoint, cutPlane);
            axisX = partDirection;
        }
        else if (fittingSide == 2)
        {
            origin = T3D.Projection.PointToPlane(endPoint, cutPlane);
            axisX = new T3D.Vector(firstBeam.EndPoint - firstBeam.StartPoint);
        }
        else if (fittingSide == 3)
        {
            origin = T3D.Projection.PointToPlane(startPoint, cutPlane);
            axisX = new T3D.Vector(firstBeam.EndPoint - firstBeam.StartPoint);
        }
        // AxisX is turned to a non-negative X component so that either beam direction gives the
        // same plane orientation; for example, (-3,0,4) becomes (3,0,-4).
        if (axisX.X < 0)
        {
            axisX.X = -1 * axisX.X;
            axisX.Y = -1 * axisX.Y;
            axisX.Z = -1 * axisX.Z;
        }
        var fitting = new Fitting();
        fitting.Plane = new Tekla.Structures.Model.Plane();
        fitting.Plane.Origin = origin;
        fitting.Plane.AxisX = axisX;
        // AxisY is global Y, matching cutPlane's second axis.
        fitting.Plane.AxisY = new T3D.Vector(0, 1000, 0);
        fitting.Father = part;
        fitting.Insert();
    }

    /// <summary>
    /// Resolves default cut sizes in dataPlugin and returns if cutsCB9 is 0. Otherwise it finds the
    /// beam's lower and upper level points along the mode-3 direction, and for each reference point
    /// applies the recess or contour-plate cut chosen by cutsCB7 (0, 1 or 2) on both sides of the
    /// part.
    /// </summary>
    public void ApplyCuts(Beam beam, Part part)
    {
        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);
        pelnovel.Input.Def(ref dataPlugin.cutsOffset4, 300);
        pelnovel.Input.Def(ref dataPlugin.cutsOffset5, 300);

        int cutType = dataPlugin.cutsCB7;

        // If both widths equal Constants.DEF, both get 100, or 300 when cutType is 2. If only one
        // is set, the other copies it, so BL 150 with BR unset gives BR 150. If both are set, they
        // stay as they are.
        if (dataPlugin.cutsBLvalue == pelnovel.Constants.DEF && dataPlugin.cutsBRvalue == pelnovel.Constants.DEF)
        {
            double defaultValue = 100;
            if (cutType == 2)
            {
                defaultValue = 300;
            }
            pelnovel.Input.Def(ref dataPlugin.cutsBLvalue, defaultValue);
            pelnovel.Input.Def(ref dataPlugin.cutsBRvalue, defaultValue);
        }
        else if (dataPlugin.cutsBLvalue != pelnovel.Constants.DEF && dataPlugin.cutsBRvalue == pelnovel.Constants.DEF)
        {
            pelnovel.Input.Def(ref dataPlugin.cutsBRvalue, dataPlugin.cutsBLvalue);
        }
        else if (dataPlugin.cutsBLvalue == pelnovel.Constants.DEF && dataPlugin.cutsBRvalue != pelnovel.Constants.DEF)
        {
            pelnovel.Input.Def(ref dataPlugin.cutsBLvalue, dataPlugin.cutsBRvalue);
        }
        pelnovel.Input.Def(ref dataPlugin.cutsBvalue, 200);
        pelnovel.Input.Def(ref dataPlugin.cutsB2value, 200);
        //arvot
        double leftValue = dataPlugin.cutsBLvalue;
        double rightValue = dataPlugin.cutsBRvalue;
        double widthValue = dataPlugin.cutsBvalue;
        double width2Value = dataPlugin.cutsB2value;
        int firstSide = dataPlugin.cutsCB8;
        int secondSide = dataPlugin.cutsCB10;
        double firstOffset = dataPlugin.cutsOffset4;
        double secondOffset = dataPlugin.cutsOffset5;
        int pointMode = dataPlugin.cutsCB9;

        Solid partSolid = part.GetSolid();
        // The default height is half of |max Y| + |min Y| of the part solid; for example, Y from
        // -80 to 120 gives 100.
        pelnovel.Input.Def(ref dataPlugin.cutsHT2value, (System.Math.Abs(partSolid.MaximumPoint.Y) + System.Math.Abs(partSolid.MinimumPoint.Y)) / 2);
        pelnovel.Input.Def(ref dataPlugin.cutsHT2value2, (System.Math.Abs(partSolid.MaximumPoint.Y) + System.Math.Abs(partSolid.MinimumPoint.Y)) / 2);

        double firstHeight = dataPlugin.cutsHT2value;
        double secondHeight = dataPlugin.cutsHT2value2;
        // The Input.Def calls above have already run on dataPlugin's fields when this returns.
        if (pointMode == 0)
        {
            return;
        }

        //Gets direction
        T3D.Vector direction = null;
        ComputeDirection(beam, part, 3, ref direction);
        T3D.Vector partDirection = null;
        ComputeDirection(beam, part, 1, ref partDirection);

        direction.Normalize(2000);

        //gets intersection points and wall surface points
        T3D.Point lowerIntersection = null;
        T3D.Point upperIntersection = null;

        //Flat cut points for intersection points
        T3D.Point minPoint = null;
        T3D.Point maxPoint = null;
        T3D.Point minPointShifted = null;
        T3D.Point maxPointShifted = null;


        // A line through the origin along direction, which is 2000 long; where it meets the two
        // level planes gives the level points.
        T3D.Line directionLine = new T3D.Line(new T3D.Point(), direction);
        Tekla.Structures.Model.Solid beamSolid = beam.GetSolid();
        T3D.CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
        // The same corner and plane construction as in CreateFitting, here on the beam solid read
        // after beam.Select().
        setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
        beam.Select();
        beamSolid = beam.GetSolid();
        minPoint = beamSolid.MinimumPoint;
        maxPoint = beamSolid.MaximumPoint;
        minPointShifted = beamSolid.MinimumPoint;
        minPointShifted.X += 100;
        maxPointShifted = beamSolid.MaximumPoint;
        maxPointShifted.X += 100;

        setPlane.AddPoints(new T3D.Point[] { minPoint });
        setPlane.AddPoints(new T3D.Point[] { maxPoint });
        setPlane.AddPoints(new T3D.Point[] { minPointShifted });
        setPlane.AddPoints(new T3D.Point[] { maxPointShifted });
        setPlane.End();

        //Calculates points and vectors with them for finding intersection points
        T3D.Point minPointRaised = new T3D.Point(minPointShifted.X, minPointShifted.Y + 100, minPointShifted.Z);
        T3D.Point maxPointRaised = new T3D.Point(maxPointShifted.X, maxPointShifted.Y + 100, maxPointShifted.Z);

        T3D.Vector minVectorX = new T3D.Vector(minPointShifted - minPoint);
        T3D.Vector minVectorY = new T3D.Vector(minPointRaised - minPoint);

        T3D.Vector maxVectorX = new T3D.Vector(maxPointShifted - maxPoint);
        T3D.Vector maxVectorY = new T3D.Vector(maxPointRaised - maxPoint);

        //makes planes to see which first line meets
        T3D.GeometricPlane minPlane = new T3D.GeometricPlane(minPoint, minVectorX, minVectorY);
        T3D.GeometricPlane maxPlane = new T3D.GeometricPlane(maxPoint, maxVectorX, maxVectorY);

        lowerIntersection = T3D.Intersection.LineToPlane(directionLine, minPlane);
        upperIntersection = T3D.Intersection.LineToPlane(directionLine, maxPlane);

        // maxVectorX is flipped to a non-negative X component before it becomes the AxisX of the
        // next setPlane.Begin, which stays open until the final End.
        if (maxVectorX.X < 0)
        {
            maxVectorX *= -1;
        }
        setPlane.AddPoints(new T3D.Point[] { lowerIntersection });
        setPlane.AddPoints(new T3D.Point[] { upperIntersection });

        setPlane.Begin(new T3D.Point(), maxVectorX, maxVectorY);

        double topZ = 0;
        // topZ is the higher of the solid's two Z bounds plus 0.26, the same 0.26 margin used for
        // the plate's Y band and thickness; for example, max Z 250 gives 250.26.
        part.Select();
        partSolid = part.GetSolid();

        if (partSolid.MinimumPoint.Z > partSolid.MaximumPoint.Z)
        {
            topZ = partSolid.MinimumPoint.Z;
        }
        else
        {
            topZ = partSolid.MaximumPoint.Z;
        }
        topZ += 0.26;

        // Ordered so that lowerIntersection has the lower Z before CalculateLevel and
        // CreateContourPlate use the two points.
        if (lowerIntersection.Z > upperIntersection.Z)
        {
            T3D.Point tempPoint = new T3D.Point(upperIntersection);
            upperIntersection = lowerIntersection;
            lowerIntersection = tempPoint;
        }

        double firstCutOffset = 0;
        double secondCutOffset = 0;

        // One level offset per side, each from that side's mode (cutsCB8 or cutsCB10) and offset
        // (cutsOffset4 or cutsOffset5).
        CalculateLevel(ref firstCutOffset, lowerIntersection, upperIntersection, firstSide, firstOffset);
        CalculateLevel(ref secondCutOffset, lowerIntersection, upperIntersection, secondSide, secondOffset);

        ArrayList points = new ArrayList();
        // points is filled according to pointMode; contourPlates gathers plates only when cutType
        // is 1.
        AddReferencePoints(ref points, pointMode);
        ArrayList contourPlates = new ArrayList();

        // For contour plates with cutsCB3 0, an extra setPlane.Begin is opened at
        // lowerIntersection with axes along X and Y, and the matching End after the loop closes
        // it.
        if (cutType == 1 && dataPlugin.cutsCB3 != 2)
        {
            if (dataPlugin.cutsCB3 == 0)
            {
                setPlane.Begin(lowerIntersection, new T3D.Vector(100, 0, 0), new T3D.Vector(0, 100, 0));
            }
            else if (dataPlugin.cutsCB3 == 2)
            {
                setPlane.Begin(upperIntersection, new T3D.Vector(100, 0, 0), new T3D.Vector(0, 100, 0));
            }
        }

        for (int i = 0; i < points.Count; i++)
        {
            T3D.Point point = points[i] as T3D.Point;
            ArrayList intersections = new ArrayList();

            // The intersections are where a vertical line through the point, spanning the solid's
            // Z range, crosses the part; both cutters for a point get the same list.
            intersections = partSolid.Intersect(new T3D.Point(point.X, point.Y, partSolid.MinimumPoint.Z), new T3D.Point(point.X, point.Y, partSolid.MaximumPoint.Z));

            // Each point is handled twice: first for the first side (true, cutsCB8, first height),
            // then for the second side (false, cutsCB10, second height).
            if (cutType == 0)
            {
                CutBeamRecess(point, topZ, firstCutOffset, leftValue, rightValue, firstHeight, part, true, firstSide, intersections);
                CutBeamRecess(point, topZ, secondCutOffset, leftValue, rightValue, secondHeight, part, false, secondSide, intersections);
            }
            else if (cutType == 1)
            {
                // Plates take cutsOffset4 and cutsOffset5 directly as their length along the
                // direction, while the recess cutters take the values from CalculateLevel.
                CreateContourPlate(point, topZ, dataPlugin.cutsOffset4, lowerIntersection, upperIntersection, leftValue, rightValue, firstHeight, part, beam, ref contourPlates, true, firstSide);
                CreateContourPlate(point, topZ, dataPlugin.cutsOffset5, lowerIntersection, upperIntersection, leftValue, rightValue, secondHeight, part, beam, ref contourPlates, false, secondSide);
            }
            else if (cutType == 2)
            {
                CutContourRecess(point, topZ, firstCutOffset, widthValue, width2Value, leftValue, rightValue, firstHeight, part, true, firstSide, intersections);
                CutContourRecess(point, topZ, secondCutOffset, widthValue, width2Value, leftValue, rightValue, secondHeight, part, false, secondSide, intersections);
            }
        }
        // Every plate is built before any of them is applied to the part.
        if (cutType == 1)
        {
            CutPartsWithContourPlates(part, contourPlates);
        }
        if (cutType == 1 && dataPlugin.cutsCB3 != 2)
        {
            if (dataPlugin.cutsCB3 == 0 || dataPlugin.cutsCB3 == 2)
            {
                setPlane.End();
            }
        }
        // Closes the Begin that was opened with maxVectorX and maxVectorY.
        setPlane.End();
    }

    /// <summary>
    /// Applies each collected plate, in list order, to part through ModelTools.PartCut;
    /// CreateContourPlate builds the plates in memory and does not insert them.
    /// </summary>
    private void CutPartsWithContourPlates(Part part, ArrayList contourPlates)
    {
        int index = 0;

        while (index < contourPlates.Count)
        {

            {
                ContourPlate contourPlate = contourPlates[index] as ContourPlate;
                int result = pelnovel.ModelTools.PartCut(part, contourPlate);
            }

            index++;
        }
    }

    /// <summary>
    /// Builds one four- or five-sided ContourPlate for one reference point and side and appends it
    /// to contourPlates; nothing is added when no start point or no crossing with the part is
    /// found. The plate runs offset along the mode-7 direction, is leftValue + rightValue wide, and
    /// covers height into the part from its Y face.
    /// </summary>
    private void CreateContourPlate(T3D.Point point, double topZ, double offset, T3D.Point lowerIntersection, T3D.Point upperIntersection,
            double leftValue, double rightValue, double height, Part part, Beam beam, ref ArrayList contourPlates, bool firstSide, int sideMode)
    {

        T3D.Vector direction = null;
        ComputeDirection(beam, part, 7, ref direction);
        // This 500-long vector is what CalculateLevelPoint receives; it is rescaled to offset once
        // the start point is known.
        direction.Normalize(500);


        Solid partSolid = part.GetSolid();

        //Calculate cut points for contour

        T3D.Point startPoint = null;
        CalculateLevelPoint(ref startPoint, lowerIntersection, upperIntersection, direction, part, point, sideMode);
        if (startPoint == null) return;
        direction.Normalize(offset);

        // For example, offset 300 puts endPoint 300 from startPoint along direction.
        T3D.Point endPoint = new T3D.Point(startPoint.X + direction.X, startPoint.Y + direction.Y, startPoint.Z + direction.Z);

        // On the first side the band runs from 0.26 beyond the solid's max Y to height inside it;
        // the second side mirrors this on min Y. For example, max Y 100 and height 40 give outerY
        // 100.26, innerY 60 and middleY 80.13, a span of height + 0.26, the same value as the
        // plate profile below.
        double outerY = partSolid.MaximumPoint.Y + 0.26;
        double innerY = partSolid.MaximumPoint.Y - height;

        if (!firstSide)
        {
            outerY = partSolid.MinimumPoint.Y - 0.26;
            innerY = partSolid.MinimumPoint.Y + height;
        }

        double middleY = (outerY + innerY) / 2;

        startPoint.Y = middleY;
        endPoint.Y = middleY;

        // Moving both points by half the difference shifts the centre when the sides differ; for
        // example, leftValue 150 and rightValue 100 move X by -25.
        double shift = leftValue - rightValue;
        shift /= 2;

        startPoint.X -= shift;
        endPoint.X -= shift;

        // The bounding-box diagonal plus 10, so a segment reaching this far each way from endPoint
        // is longer than the box; for example, a diagonal of 1000 gives 1010.
        double diagonal = T3D.Distance.PointToPoint(partSolid.MinimumPoint, partSolid.MaximumPoint);

        diagonal += 10;
        T3D.Vector backVector = new T3D.Vector(direction);
        backVector.Normalize(-diagonal);
        T3D.Vector forwardVector = new T3D.Vector(direction);
        forwardVector.Normalize(diagonal);



        // For every side mode except 3 the start point is replaced by the lowest point where a
        // line through the end point meets the part; where it meets none, no plate is made.
        if (sideMode != 3)
        {
            ArrayList intersections = new ArrayList();
            T3D.Point backPoint = new T3D.Point(endPoint.X + backVector.X, endPoint.Y + backVector.Y, endPoint.Z + backVector.Z);
            T3D.Point forwardPoint = new T3D.Point(endPoint.X + forwardVector.X, endPoint.Y + forwardVector.Y, endPoint.Z + forwardVector.Z);
            intersections = partSolid.Intersect(backPoint, forwardPoint);

            T3D.Point lowestPoint = null;
            FindHighestPoint(ref lowestPoint, intersections);
            if (lowestPoint == null) return;
            startPoint = new T3D.Point(lowestPoint);
        }

        // sideVector is (Z, Y, -X) of direction, which is at right angles to direction whenever
        // direction has no Y component; it is scaled to half the total width.
        T3D.Vector sideVector = new T3D.Vector(direction.Z, direction.Y, -direction.X);
        sideVector.Normalize((rightValue + leftValue) / 2);

        // The corners run end+side, start+side, start−side, end−side, so in this order they go
        // round the rectangle.
        T3D.Point corner1 = new T3D.Point(endPoint.X + sideVector.X, endPoint.Y + sideVector.Y, endPoint.Z + sideVector.Z);
        T3D.Point corner2 = new T3D.Point(startPoint.X + sideVector.X, startPoint.Y + sideVector.Y, startPoint.Z + sideVector.Z);
        T3D.Point corner3 = new T3D.Point(startPoint.X - sideVector.X, startPoint.Y - sideVector.Y, startPoint.Z - sideVector.Z);
        T3D.Point corner4 = new T3D.Point(endPoint.X - sideVector.X, endPoint.Y - sideVector.Y, endPoint.Z - sideVector.Z);

        ArrayList firstIntersections = new ArrayList();
        // A line from corner1 to a point past corner2 by backVector, at middleY, probes the part;
        // the point FindHighestPoint picks becomes a possible fifth vertex between corner2 and
        // corner3. The same is done from corner4 past corner3.
        firstIntersections = partSolid.Intersect(corner1, new T3D.Point(corner2.X + backVector.X, middleY, corner2.Z + backVector.Z));
        T3D.Point firstExtraPoint = null;
        FindHighestPoint(ref firstExtraPoint, firstIntersections);

        ArrayList secondIntersections = new ArrayList();
        secondIntersections = partSolid.Intersect(corner4, new T3D.Point(corner3.X + backVector.X, middleY, corner3.Z + backVector.Z));
        T3D.Point secondExtraPoint = null;
        FindHighestPoint(ref secondExtraPoint, secondIntersections);

        ArrayList contour = new ArrayList();
        contour.Add(corner1);
        contour.Add(corner2);
        contour.Add(corner3);
        contour.Add(corner4);
        // The plain rectangle's area is the baseline: a five-point contour replaces it only if
        // ComputeAbsoluteArea gives a larger value, and on a tie the earlier contour stays.
        double area = ComputeAbsoluteArea(ref contour);


        if (firstExtraPoint != null)
        {
            ArrayList firstContour = new ArrayList();
            firstContour.Add(corner1);
            firstContour.Add(corner2);
            firstContour.Add(firstExtraPoint);
            firstContour.Add(corner3);
            firstContour.Add(corner4);
            double firstArea = ComputeAbsoluteArea(ref firstContour);

            if (area < firstArea)
            {
                area = firstArea;
                contour.Clear();
                contour.AddRange(firstContour);
            }

        }

        if (secondExtraPoint != null)
        {
            ArrayList secondContour = new ArrayList();
            secondContour.Add(corner1);
            secondContour.Add(corner2);
            secondContour.Add(secondExtraPoint);
            secondContour.Add(corner3);
            secondContour.Add(corner4);
            double secondArea = ComputeAbsoluteArea(ref secondContour);

            if (area < secondArea)
            {
                contour.Clear();
                contour.AddRange(secondContour);
            }
        }

        ContourPlate contourPlate = new ContourPlate();
        int index = 0;

        while (index < contour.Count)
        {
            T3D.Point contourPointLocation = contour[index] as T3D.Point;

            // The third vertex is pulled back 30 against direction; this is corner3 in the
            // rectangle, or the extra point in a five-point contour.
            if (index == 2)
            {
                direction.Normalize(30);
                contourPointLocation = new T3D.Point(contourPointLocation.X - direction.X, contourPointLocation.Y - direction.Y, contourPointLocation.Z - direction.Z);
            }

            // Each vertex becomes a ContourPoint with a null chamfer.
            ContourPoint contourPoint = new ContourPoint(contourPointLocation, null);

            contourPlate.AddContourPoint(contourPoint);
            index++;

        }

        // The thickness text comes from height + 0.26, for example 40.26 for height 40, before one
        // string-table text in it is replaced with another.
        string profile = (height + 0.26).ToString();
        profile = profile.Replace(StringTableLoader.GetString(5935), StringTableLoader.GetString(11871));

        contourPlate.Profile.ProfileString = profile;
        // Depth and plane are set to MIDDLE, which centres the plate's thickness on its contour.
        contourPlate.Position.Depth = Position.DepthEnum.MIDDLE;

        contourPlate.Position.Plane = Position.PlaneEnum.MIDDLE;

        // The plate is only appended here; ApplyCuts passes the list to CutPartsWithContourPlates
        // after all points.
        contourPlates.Add(contourPlate);
    }
}
