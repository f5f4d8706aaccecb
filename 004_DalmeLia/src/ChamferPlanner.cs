/*
 * Cuts shaped recesses, set by user chamfer settings, into concrete stair step contour plates in a
 * Tekla Structures model. The constructor turns the picked detail lines into segments and fills
 * unset input fields with defaults. PlanChamfers then sorts the plates by the Z of their first
 * contour point, tags each as bottom, first, middle or top step, measures its rise from the plate
 * before it, and finds the plate edges lying on detail lines i and i+1. CreateChamfers chooses
 * per-kind settings and calls CreateFLChamfers, which adjusts the plate's edge, builds a temporary
 * cutting plate and applies it as a boolean cut. Plate index i reads detail lines i and i+1, so
 * there must be at least one more detail line than plates.
 */
using DalmeLia;
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

/// <summary>
/// Plans and cuts chamfers for concrete stair steps.
/// </summary>
class ChamferPlanner
{
    /// <summary>
    /// CheckData rewrites unset fields of this object in place, so every later read sees the
    /// defaults rather than the unset marker.
    /// </summary>
    private PluginData StairData; // User Input data
    private Model tModel; // Tekla Model object
    /// <summary>
    /// Kept in the order given: entry i is matched against the i-th sorted plate as its first edge,
    /// and entry i+1 as its second edge.
    /// </summary>
    private List<LineSegment> detailLines;

    /// <summary>
    /// Each entry of lines must be an ArrayList whose items 0 and 1 are Points; the foreach cast
    /// throws on any other element type, and the `as` casts give null points for non-Point items.
    /// CheckData runs last, so defaults are in place before PlanChamfers is called.
    /// </summary>
    internal ChamferPlanner(PluginData data, Model m, ArrayList lines)
    {
        this.StairData = data;
        this.tModel = m;
        this.detailLines = new List<LineSegment>();

        LineSegment lineSegment;

        foreach (ArrayList line in lines)
        {
            lineSegment = new LineSegment(line[0] as Point, line[1] as Point);
            this.detailLines.Add(lineSegment);
        }

        CheckData();
    }

    /// <summary>
    /// With an empty list nothing happens, and with ChamferSettings 0 (also the default for an
    /// unset value) no plate is touched.
    /// </summary>
    internal void PlanChamfers(List<ContourPlate> contourPlates)
    {
        int numOfSteps = contourPlates.Count;
        int contourPlatesCreated = 0;

        // The counter starts at 0 and is never raised, so this test only passes when at least one
        // plate was given.
        if (contourPlatesCreated < numOfSteps)
        {

            #region // Process base contour plates and chamfers for each step

            // CreateChamfers acts on the values 2, 3 and 4; any other non-zero value still
            // processes every step, but each one gets the middle profile.
            if (this.StairData.ChamferSettings != 0)
            {
                List<StepInfo> stepDatas = new List<StepInfo>();

                // Find the lowest contour plate step - the one that has the lowest contour plate Z-coordinate
                contourPlates = contourPlates.OrderBy(cP => cP.GetSolid().MaximumPoint.Z).ToList();

                LineSegment detailLineTLowest = new LineSegment();
                LineSegment detailLineBLowest = new LineSegment();
                // Holds the contour of the plate handled just before, so each height after the
                // first is the rise between neighbouring sorted plates.
                List<Point> previousPoints = new List<Point>();

                // Re-order plates w.r.t the Z coord of the first contour point
                contourPlates = contourPlates.OrderBy(cP => (cP.Contour.ContourPoints[0] as Point).Z).ToList();

                // Get proper contour plate points in order - so that the contour plate can be created
                for (int i = 0; i < contourPlates.Count; i++)
                {
                    ContourPlate contourPlate = contourPlates[i];

                    Polygon polygon = new Polygon();
                    polygon.Points = contourPlate.Contour.ContourPoints;

                    // These converted points, not the plate's live contour, become StepInfo.Points
                    // and are also kept as previousPoints for the next step's height.
                    List<Point> contourPoints = Geo.ConvertListPointsFromPolygon(polygon);

                    // The returned edge lies on detail line i and the out edge on detail line i+1;
                    // if no edge matches, the result is an empty default LineSegment.
                    detailLineTLowest = GetCorrectLine(contourPoints, i, out detailLineBLowest);

                    double stepHeight;
                    StepInfo.StepKind stepPosition;

                    // Kind comes only from position: for 5 plates the kinds are Bottom, FirstStep,
                    // Middle, Middle, Top. With 2 plates the second is FirstStep, because i == 1
                    // is tested before the last-index case, and with 1 plate it is Bottom.
                    if (i == 0)
                    {
                        stepPosition = StepInfo.StepKind.Bottom;
                        // The lowest plate has no plate below it, so its height comes from input
                        // (300 by default) instead of being measured.
                        stepHeight = this.StairData.BottomStepHeight;
                    }
                    else if (i == 1)
                    {
                        stepPosition = StepInfo.StepKind.FirstStep;
                        // Example: first contour point at Z 600 on this plate and Z 300 on the
                        // previous one gives a height of 300.
                        stepHeight = CalculateStepHeight(contourPoints, previousPoints);
                    }
                    else if (i == contourPlates.Count - 1)
                    {
                        stepPosition = StepInfo.StepKind.Top;
                        stepHeight = CalculateStepHeight(contourPoints, previousPoints);
                    }
                    else
                    {
                        stepPosition = StepInfo.StepKind.Middle;
                        stepHeight = CalculateStepHeight(contourPoints, previousPoints);
                    }

                    stepDatas.Add(new StepInfo(contourPlate, stepHeight, stepPosition, detailLineTLowest, contourPoints, detailLineBLowest));

                    previousPoints = contourPoints;
                }

                // Create chamfers for each of the contour plates
                CreateChamfers(stepDatas);
            }

            #endregion
        }
    }

    /// <summary>
    /// Each step gets at most one cut. Bottom steps use the bottom settings when FirstStepOption is
    /// 0 and ChamferSettings is 3 or 4. First steps use them when FirstStepOption is 1 and
    /// ChamferSettings is 3 or 4, and top steps use the top settings when ChamferSettings is 2 or
    /// 4. Every other case falls through to the middle settings, except a bottom step with
    /// FirstStepOption 1, which is skipped. Example: ChamferSettings 2 with FirstStepOption 0 gives
    /// a bottom step the middle profile.
    /// </summary>
    private void CreateChamfers(List<StepInfo> stepDatas)
    {
        Chamfer chamfer, chamfer2, chamfer3;
        ChamferProfile materials;

        foreach (StepInfo step in stepDatas)
        {
            #region // Chamfer profiles
            /* Assign proper chamfers to each contour plate - step */
            if (!Compare.NZ(step.Height)) // Steps with zero height get no chamfers
            {
                continue;
            }

            if (step.Kind == StepInfo.StepKind.Bottom)
            {
                if (this.StairData.FirstStepOption == 0) // Bottom steps are selected
                {
                    if (this.StairData.ChamferSettings == 4 || 
                        this.StairData.ChamferSettings == 3) // Front Chamfers selected
                    {
                        chamfer = new Chamfer(this.StairData.BottomChamferX1, this.StairData.BottomChamferY1, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType1);
                        chamfer2 = new Chamfer(this.StairData.BottomChamferX2, this.StairData.BottomChamferY2, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType2);
                        chamfer3 = new Chamfer(this.StairData.BottomChamferX3, this.StairData.BottomChamferY3, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType3);

                        // The bottom step reads its step option from StepBottomS, while the first
                        // step below reads StepBottom, though both share the bottom chamfer sizes
                        // and heights.
                        materials = new ChamferProfile(this.StairData.BottomTHeight, this.StairData.BottomBHeight, this.StairData.BottomWidth, this.StairData.StepBottomS);

                        CreateFLChamfers(step, chamfer, chamfer2, chamfer3, materials);
                        continue;
                    }
                }
            }

            if (step.Kind == StepInfo.StepKind.FirstStep && this.StairData.FirstStepOption == 1)
            {
                if (this.StairData.ChamferSettings == 4 || 
                    this.StairData.ChamferSettings == 3) // Front Chamfers selected
                {
                    chamfer = new Chamfer(this.StairData.BottomChamferX1, this.StairData.BottomChamferY1, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType1);
                    chamfer2 = new Chamfer(this.StairData.BottomChamferX2, this.StairData.BottomChamferY2, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType2);
                    chamfer3 = new Chamfer(this.StairData.BottomChamferX3, this.StairData.BottomChamferY3, (Chamfer.ChamferTypeEnum)this.StairData.BottomChamferType3);

                    materials = new ChamferProfile(this.StairData.BottomTHeight, this.StairData.BottomBHeight, this.StairData.BottomWidth, this.StairData.StepBottom);

                    CreateFLChamfers(step, chamfer, chamfer2, chamfer3, materials);
                    continue;
                }
            }

            if (step.Kind == StepInfo.StepKind.Top)
            {
                if (this.StairData.ChamferSettings == 4 || 
                    this.StairData.ChamferSettings == 2) // Back Chamfers selected
                {
                    chamfer = new Chamfer(this.StairData.TopChamferX1, this.StairData.TopChamferY1, (Chamfer.ChamferTypeEnum)this.StairData.TopChamferType1);
                    chamfer2 = new Chamfer(this.StairData.TopChamferX2, this.StairData.TopChamferY2, (Chamfer.ChamferTypeEnum)this.StairData.TopChamferType2);
                    chamfer3 = new Chamfer(this.StairData.TopChamferX3, this.StairData.TopChamferY3, (Chamfer.ChamferTypeEnum)this.StairData.TopChamferType3);

                    materials = new ChamferProfile(this.StairData.TopTHeight, this.StairData.TopBHeight, this.StairData.TopWidth, this.StairData.StepTop);

                    CreateFLChamfers(step, chamfer, chamfer2, chamfer3, materials);
                    continue;
                }
            }

            // FirstStepOption 1 moves the bottom chamfer onto the first step, so the bottom plate
            // itself gets no cut at all.
            if (step.Kind == StepInfo.StepKind.Bottom)
            {
                if (this.StairData.FirstStepOption == 1)
                {
                    continue;
                }
            }

            // Reached by middle steps and by any bottom, first or top step whose settings did not
            // match its own block above.
            chamfer = new Chamfer(this.StairData.MiddleChamferX1, this.StairData.MiddleChamferY1, (Chamfer.ChamferTypeEnum)this.StairData.MiddleChamferType1);
            chamfer2 = new Chamfer(this.StairData.MiddleChamferX2, this.StairData.MiddleChamferY2, (Chamfer.ChamferTypeEnum)this.StairData.MiddleChamferType2);
            chamfer3 = new Chamfer(this.StairData.MiddleChamferX3, this.StairData.MiddleChamferY3, (Chamfer.ChamferTypeEnum)this.StairData.MiddleChamferType3);

            materials = new ChamferProfile(this.StairData.MiddleTHeight, this.StairData.MiddleBHeight, this.StairData.MiddleWidth, this.StairData.MiddleStep);

            CreateFLChamfers(step, chamfer, chamfer2, chamfer3, materials);

            #endregion
        }
    }

    /// <summary>
    /// Works in a local system with its origin at the first edge's Point1 and its X axis along that
    /// edge. It finds the sign and sizes, builds a closed cutting contour from the edge's midpoint,
    /// inserts it, cuts the plate with it, then deletes it. CalculateStepThicknessInterpolation
    /// also modifies the plate's own contour during this call. Begin and End on the plane bracket
    /// all of this work and must stay paired.
    /// </summary>
    private void CreateFLChamfers(StepInfo step, Chamfer ch1, Chamfer ch2, Chamfer ch3, ChamferProfile materials)
    {
        Vector lengthVector = new Vector(step.Segment.Point1 - step.Segment.Point2);
        // The Y axis is the edge direction turned 90 degrees about Z, keeping the Z part. For
        // example, a length vector (1,0,0) gives a cross vector (0,1,0).
        Vector crossVector = new Vector(-lengthVector.Y, lengthVector.X, lengthVector.Z);
        CoordinateSystem coordinateSystem = new CoordinateSystem(step.Segment.Point1, lengthVector, crossVector);

        SetPlane plane = new SetPlane(this.tModel);

        plane.AddList(step.Points); // Add base contour points

        plane.AddLineSegment(new LineSegment[] { step.Segment, step.SecondSegment });
        plane.Begin(coordinateSystem);

        // Calculate angle of rotation - count plates thickness
        double sum = step.Points.Sum(pt => pt.Y);
        // sign is +1 when the Y values of the step points add up to zero or more, else -1. It
        // mirrors every Y offset of the cutting contour and the rotation direction used in
        // CalculateStepThinning.
        int sign = -1;

        if (sum >= 0)
        { sign = 1; }

        // Either a plain width, or the offset produced by a slope angle when the profile has a
        // step; only its size is used, because sign sets the direction.
        double width = Math.Abs(CalculateStepThinning(step, materials, sign));
        double thicknessInterpolation = CalculateStepThicknessInterpolation(step, sign);

        step.Plate.Select();

        // The plate's X extent plus 2, rounded, becomes the cutter's plate thickness. Example: an
        // extent of 1200.4 gives 1202 and the profile string P1202, so with middle depth the
        // cutter reaches 1 past each side of the plate.
        int length = (int)System.Math.Round(
            Math.Abs(
            step.Plate.GetSolid().MaximumPoint.X - 
            step.Plate.GetSolid().MinimumPoint.X + 2));

        ContourPlate cp2 = new ContourPlate();
        cp2.Name = "reversed";
        cp2.Material.MaterialString = "PeikkoSK";
        cp2.Class = "2";
        cp2.Profile.ProfileString = "P" + length;
        cp2.Position.Depth = Position.DepthEnum.MIDDLE;

        Point middlePoint = Geo.GetCenterPoint3D(step.Segment.Point1, step.Segment.Point2);

        // X is moved to the centre of the plate's solid so that, with middle depth, the cutter is
        // centred on the plate along X.
        middlePoint.X = (((step.Plate.GetSolid().MaximumPoint.X - step.Plate.GetSolid().MinimumPoint.X) / 2) + step.Plate.GetSolid().MinimumPoint.X);

        // Fixed before middlePoint moves, at TopHeight below the start. It only closes the contour
        // when TopHeight is non-zero.
        Point asd = new Point(middlePoint.X, middlePoint.Y, middlePoint.Z - materials.TopHeight);

        // Trace with ch1.X 0, interpolation 0, height 300, width 30, BottomHeight 100, TopHeight
        // 100, sign 1, start at Y 0 Z 0. The points are (0,0), (11,0), (11,11), (-11,11),
        // (-11,-11), (0,-11), (0,-300), (30,-300), (30,-200), then (0,-100). This is a small box
        // around the edge, the face down to the step bottom, out by the width, up by BottomHeight,
        // then back.
        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), ch1));

        middlePoint.Y = middlePoint.Y + (11 + ch1.X) * sign;

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        middlePoint.Z += 11;
        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));
        middlePoint.Y = middlePoint.Y - (ch1.X + 22) * sign;

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        // Reaches below the start by 11 plus the edge drop that
        // CalculateStepThicknessInterpolation gave the moved contour points.
        middlePoint.Z -= (22 + Math.Abs(thicknessInterpolation));

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        middlePoint.Y += (11 * sign);

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        // The 11 and the interpolation added above cancel here, leaving this point exactly
        // step.Height below the starting Z.
        middlePoint.Z += (11 + (Math.Abs(thicknessInterpolation)) - step.Height);

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        middlePoint.Y += width * sign;

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), ch2));

        middlePoint.Z += materials.BottomHeight;

        cp2.AddContourPoint(new ContourPoint(new Point(middlePoint), null));

        if (Compare.NZ(materials.TopHeight)) // If the step height is not 0
        {
            // Without this point the contour closes straight from the BottomHeight point back to
            // the start.
            cp2.AddContourPoint(new ContourPoint(asd, ch3));
        }

        // The cutter has to be in the model when the boolean part is inserted. It is deleted
        // afterwards so only the cut in the plate remains.
        cp2.Insert();

        BooleanPart bP = new BooleanPart();

        bP.Father = step.Plate;
        bP.SetOperativePart(cp2);

        bP.Insert();
        cp2.Delete();

        plane.End();
    }

    /// <summary>
    /// Without a step, Width is returned as a distance. With a step, Width is an angle in degrees:
    /// a line through (Z -TopHeight) sloped by that angle is met with the level line at Z
    /// -Height+BottomHeight, and the Y of that meeting point is returned. Example: Height 300,
    /// BottomHeight 100, TopHeight 100, Width 30, sign 1 gives a line from Z -100 through (Y 50, Z
    /// -186.6), which reaches Z -200 at Y about 57.7 (100·tan 30°).
    /// </summary>
    private double CalculateStepThinning(StepInfo step, ChamferProfile materials, int sign)
    {
        double deviation = 0d;

        if (materials.HasStep)
        {
            Point perpendicularPoint = new Point(0, 0, -materials.TopHeight);
            Point pointC = new Point(0, 0, -step.Height + materials.BottomHeight);
            // A second point 100 away in Y makes a level line through c to be met with the sloped
            // line.
            Point pointBC = new Point(pointC.X, pointC.Y - 100 * sign, pointC.Z);
            Point correctPoint = RotatePointAroundPoint(pointBC, pointC, perpendicularPoint, materials.Width, sign);

            deviation = correctPoint.Y;
        }
        else
        {
            deviation = materials.Width;
        }

        return deviation;
    }

    /// <summary>
    /// Turns c about d in the YZ plane by m degrees (direction set by sign), then returns the first
    /// closest point between line a–c and line bC–d.
    /// </summary>
    private Point RotatePointAroundPoint(Point a, Point c, Point d, double m, int sign)
    {
        Point bC = new Point();

        if (Compare.GT(m, 80)) // if angle is greater then 80deg, then chamfer may have different angle
        {
            m = 15;
        }

        // Degrees to radians, negated for sign +1, so the turn direction follows the step side.
        m = (-sign) * (m * Constants.DEG_TO_RAD);

        // A plain 2D rotation of (Y, Z) about d; X is copied from c, since every point here shares
        // that X.
        bC.Z = Math.Cos(m) * (c.Z - d.Z) - Math.Sin(m) * (c.Y - d.Y) + d.Z;
        bC.Y = Math.Sin(m) * (c.Z - d.Z) + Math.Cos(m) * (c.Y - d.Y) + d.Y;

        bC.X = c.X;

        return Geo.GetClosestPointsBetweenTwoLineSegments3D(new LineSegment(a, c), new LineSegment(bC, d), true)[0];
    }

    /// <summary>
    /// Changes the plate in the model. It finds the contour points matching the first edge's ends,
    /// slides each along its neighbouring edge onto a copy of the edge moved 10 in Y, recalculates
    /// each point's DZ2, and calls Modify. It returns the new DZ2 with the larger size, keeping its
    /// sign.
    /// </summary>
    private double CalculateStepThicknessInterpolation(StepInfo step, int sign)
    {
        step.Plate.Select();

        int min = 0;
        // Start values used when no contour point matches an edge end.
        int max = 1;

        ContourPoint contourPointMin = new ContourPoint();
        ContourPoint contourPointMax = new ContourPoint();

        int contourPlatesCount = step.Plate.Contour.ContourPoints.Count;

        for (int i = 0; i < contourPlatesCount; i++)
        {
            // ContourPoint is a reference type, so the points picked here are the plate's own
            // contour entries and edits to them reach the plate at Modify.
            ContourPoint contourPoint = step.Plate.Contour.ContourPoints[i] as ContourPoint;

            // Because of else-if, a point equal to both ends counts only as Point1.
            if (Geo.CompareTwoPoints2D(contourPoint, step.Segment.Point1))
            {
                min = i;
                contourPointMin = contourPoint;
            }
            else if (Geo.CompareTwoPoints2D(contourPoint, step.Segment.Point2))
            {
                max = i;
                contourPointMax = contourPoint;
            }
        }

        // change selected line to Vector and offset to change direction
        LineSegment newLine = new LineSegment(new Point(step.Segment.Point1), new Point(step.Segment.Point2));

        // The offset is against sign, so it moves in the opposite Y direction to the cutting
        // contour's first step.
        newLine.Point1.Y -= 10 * sign;
        newLine.Point2.Y -= 10 * sign;

        ContourPoint pointA = new ContourPoint();
        ContourPoint pointB = new ContourPoint();

        // Each moved point is paired with its neighbour on the side away from the edge. Example
        // with 6 points: min 2 and max 3 give A = 1 and B = 4, while min 3 and max 2 give A = 4
        // and B = 1.
        if (min < max) // those above depends on the order of selecting lines
        {
            // B wraps to index 0 because the point after the last one is the first.
            if (max == contourPlatesCount - 1) // if max is last point of list, then
            {
                // A,B are first points
                pointA = step.Plate.Contour.ContourPoints[min - 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[0] as ContourPoint;
            }
            else if (min == 0)
            {
                // A wraps to the last index because the point before index 0 is the last.
                pointA = step.Plate.Contour.ContourPoints[contourPlatesCount - 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[max + 1] as ContourPoint;
            }
            else
            {
                pointA = step.Plate.Contour.ContourPoints[min - 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[max + 1] as ContourPoint;
            }
        }
        else
        {
            if (min == contourPlatesCount - 1 && max == 0) // closing edge from last point to first
            {
                pointA = step.Plate.Contour.ContourPoints[min - 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[max + 1] as ContourPoint;
            }
            else if (min == contourPlatesCount - 1) // if min is last point of list, then
            {
                // A,B are first points
                pointA = step.Plate.Contour.ContourPoints[0] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[max - 1] as ContourPoint;
            }
            else if (max == 0)
            {
                // With max at 0, the point before it wraps to the last index.
                pointA = step.Plate.Contour.ContourPoints[min + 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[contourPlatesCount - 1] as ContourPoint;
            }
            else
            {
                pointA = step.Plate.Contour.ContourPoints[min + 1] as ContourPoint;
                pointB = step.Plate.Contour.ContourPoints[max - 1] as ContourPoint;
            }
        }

        // Both ends are moved first, so the single Modify writes the two changes together.
        MoveContourPoint(contourPointMin, pointA, newLine);
        MoveContourPoint(contourPointMax, pointB, newLine);

        step.Plate.Modify();

        // check proper orientation of the chamfer - positive or negative
        if (Math.Abs(contourPointMin.Chamfer.DZ2) >= Math.Abs(contourPointMax.Chamfer.DZ2))
        {
            return contourPointMin.Chamfer.DZ2;
        }
        else
        {
            return contourPointMax.Chamfer.DZ2;
        }
    }

    /// <summary>
    /// Moves CPnt to where the edge from pointToChune through CPnt reaches the offset line. It
    /// raises the new point, CPnt and pointToChune by their DZ2 sizes, and takes the height between
    /// the vertical through the new point and the raised neighbour edge. That height, negated,
    /// becomes CPnt's new DZ2.
    /// </summary>
    private void MoveContourPoint(ContourPoint CPnt, ContourPoint pointToChune, LineSegment line)
    {
        Point one3 = Geo.GetClosestPointsBetweenTwoLineSegments3D(line, new LineSegment(pointToChune, CPnt), true)[0];
        
        Point r1B = new Point(CPnt.X, CPnt.Y, CPnt.Z + Math.Abs(CPnt.Chamfer.DZ2));
        Point r2B = new Point(one3.X, one3.Y, one3.Z + Math.Abs(CPnt.Chamfer.DZ2));
        Point r3B = new Point(pointToChune.X, pointToChune.Y, pointToChune.Z + Math.Abs(pointToChune.Chamfer.DZ2));

        // The result is the first of the closest points between line one3–r2B and line r3B–r1B,
        // measured from one3 in Z.
        double replacementNumber = Geo.GetClosestPointsBetweenTwoLineSegments3D(one3, r2B, r3B, r1B, true)[0].Z - one3.Z;

        CPnt.X = one3.X;
        CPnt.Y = one3.Y;
        CPnt.Z = one3.Z;

        CPnt.Chamfer.DZ2 = -replacementNumber;
    }

    /// <summary>
    /// Both lists must hold at least one point. A result of zero makes CreateChamfers skip the
    /// step.
    /// </summary>
    private double CalculateStepHeight(List<Point> step, List<Point> prevStep)
    {
        return step[0].Z - prevStep[0].Z;
    }

    /// <summary>
    /// Walks the closed contour edge by edge: (last, 0), then (0, 1), (1, 2) and so on. An edge is
    /// kept when both of its ends lie on the unbounded XY line of detail line i (internal) or i+1
    /// (external). A later match replaces an earlier one, and the walk ends once both are found.
    /// Copies of the points are returned, and an edge never matched stays a default LineSegment.
    /// </summary>
    private LineSegment GetCorrectLine(List<Point> points, int i, out LineSegment retLine2)
    {
        LineSegment retLine = new LineSegment();
        retLine2 = new LineSegment();

        int prevPos = points.Count - 1;

        bool lineChosenInt = false;
        bool lineChosenExt = false;

        // Detail lines and contour points are flattened to Z 0, so only plan position matters, not
        // the height of the step.
        Line currentInternalLine = new Line(new Point(this.detailLines[i].Point1.X, this.detailLines[i].Point1.Y, 0),
            new Point(this.detailLines[i].Point2.X, this.detailLines[i].Point2.Y, 0));

        Line currentExternalLine = new Line(new Point(this.detailLines[i + 1].Point1.X, this.detailLines[i + 1].Point1.Y, 0),
            new Point(this.detailLines[i + 1].Point2.X, this.detailLines[i + 1].Point2.Y, 0));

        Point pointA,
            pointB;

        for (int j = 0; j < points.Count; j++)
        {
            pointA = new Point(points[prevPos].X, points[prevPos].Y, 0);
            pointB = new Point(points[j].X, points[j].Y, 0);

            // Internal
            if (Compare.ZR(
                Geo.GetDistancePointFromLine(pointA, currentInternalLine)) &&
                Compare.ZR(Geo.GetDistancePointFromLine(pointB, currentInternalLine)))
            {
                retLine = new LineSegment(
                    new Point(points[prevPos]),
                    new Point(points[j]));
                lineChosenInt = true;
            }

            // External
            if (Compare.ZR(
                Geo.GetDistancePointFromLine(pointA, currentExternalLine)) &&
                Compare.ZR(Geo.GetDistancePointFromLine(pointB, currentExternalLine)))
            {
                retLine2 = new LineSegment(
                    new Point(points[prevPos]),
                    new Point(points[j]));
                lineChosenExt = true;
            }

            // After the closing edge, prevPos jumps to 0 and then follows j one step behind.
            if (j > 0)
            {
                prevPos++;
            }
            else
            {
                prevPos = 0;
            }

            if (lineChosenInt && lineChosenExt)
            {
                break;
            }
        }

        return retLine;
    }

    /// <summary>
    /// Replaces every field still equal to Constants.DEF with a default. Options, chamfer types and
    /// chamfer X/Y sizes become 0, top and bottom heights 100, widths 30, and the bottom step
    /// height 300. A default width of 30 is read as 30 degrees when the profile has a step.
    /// </summary>
    private void CheckData()
    {
        // Check front chamfer settings
        if (Compare.EQ(this.StairData.ChamferSettings, Constants.DEF))
        {
            this.StairData.ChamferSettings = 0;
        }

        // Check first step option
        if (Compare.EQ(this.StairData.FirstStepOption, Constants.DEF))
        {
            this.StairData.FirstStepOption = 0;
        }

        if (Compare.EQ(this.StairData.StepBottomS, Constants.DEF))
        {
            this.StairData.StepBottomS = 0;
        }

        if (Compare.EQ(this.StairData.StepBottom, Constants.DEF))
        {
            this.StairData.StepBottom = 0;
        }

        if (Compare.EQ(this.StairData.MiddleStep, Constants.DEF))
        {
            this.StairData.MiddleStep = 0;
        }

        if (Compare.EQ(this.StairData.StepTop, Constants.DEF))
        {
            this.StairData.StepTop = 0;
        }

        if (Compare.EQ(this.StairData.BottomTHeight, Constants.DEF))
        {
            this.StairData.BottomTHeight = 100;
        }

        if (Compare.EQ(this.StairData.BottomBHeight, Constants.DEF))
        {
            this.StairData.BottomBHeight = 100;
        }

        if (Compare.EQ(this.StairData.BottomWidth, Constants.DEF))
        {
            this.StairData.BottomWidth = 30;
        }

        if (Compare.EQ(this.StairData.BottomStepHeight, Constants.DEF))
        {
            this.StairData.BottomStepHeight = 300;
        }

        if (Compare.EQ(this.StairData.MiddleTHeight, Constants.DEF))
        {
            this.StairData.MiddleTHeight = 100;
        }

        if (Compare.EQ(this.StairData.MiddleBHeight, Constants.DEF))
        {
            this.StairData.MiddleBHeight = 100;
        }

        if (Compare.EQ(this.StairData.MiddleWidth, Constants.DEF))
        {
            this.StairData.MiddleWidth = 30;
        }

        if (Compare.EQ(this.StairData.TopTHeight, Constants.DEF))
        {
            this.StairData.TopTHeight = 100;
        }

        if (Compare.EQ(this.StairData.TopBHeight, Constants.DEF))
        {
            this.StairData.TopBHeight = 100;
        }

        if (Compare.EQ(this.StairData.TopWidth, Constants.DEF))
        {
            this.StairData.TopWidth = 30;
        }

        if (Compare.EQ(this.StairData.BottomChamferType1, Constants.DEF))
        {
            this.StairData.BottomChamferType1 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferType2, Constants.DEF))
        {
            this.StairData.BottomChamferType2 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferType3, Constants.DEF))
        {
            this.StairData.BottomChamferType3 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferType1, Constants.DEF))
        {
            this.StairData.MiddleChamferType1 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferType2, Constants.DEF))
        {
            this.StairData.MiddleChamferType2 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferType3, Constants.DEF))
        {
            this.StairData.MiddleChamferType3 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferType1, Constants.DEF))
        {
            this.StairData.TopChamferType1 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferType2, Constants.DEF))
        {
            this.StairData.TopChamferType2 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferType3, Constants.DEF))
        {
            this.StairData.TopChamferType3 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferX1, Constants.DEF))
        {
            this.StairData.BottomChamferX1 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferX2, Constants.DEF))
        {
            this.StairData.BottomChamferX2 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferX3, Constants.DEF))
        {
            this.StairData.BottomChamferX3 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferY1, Constants.DEF))
        {
            this.StairData.BottomChamferY1 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferY2, Constants.DEF))
        {
            this.StairData.BottomChamferY2 = 0;
        }

        if (Compare.EQ(this.StairData.BottomChamferY3, Constants.DEF))
        {
            this.StairData.BottomChamferY3 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferX1, Constants.DEF))
        {
            this.StairData.MiddleChamferX1 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferX2, Constants.DEF))
        {
            this.StairData.MiddleChamferX2 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferX3, Constants.DEF))
        {
            this.StairData.MiddleChamferX3 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferY1, Constants.DEF))
        {
            this.StairData.MiddleChamferY1 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferY2, Constants.DEF))
        {
            this.StairData.MiddleChamferY2 = 0;
        }

        if (Compare.EQ(this.StairData.MiddleChamferY3, Constants.DEF))
        {
            this.StairData.MiddleChamferY3 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferX1, Constants.DEF))
        {
            this.StairData.TopChamferX1 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferX2, Constants.DEF))
        {
            this.StairData.TopChamferX2 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferX3, Constants.DEF))
        {
            this.StairData.TopChamferX3 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferY1, Constants.DEF))
        {
            this.StairData.TopChamferY1 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferY2, Constants.DEF))
        {
            this.StairData.TopChamferY2 = 0;
        }

        if (Compare.EQ(this.StairData.TopChamferY3, Constants.DEF))
        {
            this.StairData.TopChamferY3 = 0;
        }
    }

    /// <summary>
    /// Per-kind cut sizes. Width is a distance, or a slope angle in degrees when HasStep is true.
    /// </summary>
    private class ChamferProfile
    {
        private double _topHeight;
        private double _bottomHeight;
        private double _width;
        private bool _hasStep;

        internal ChamferProfile(double topHeight, double bottomHeight, double width, int stepOption)
        {
            this.TopHeight = topHeight;
            this.BottomHeight = bottomHeight;
            this.Width = width;
            // Only the value 1 turns the step on; every other value, including the default 0,
            // leaves it off.
            this.HasStep = (stepOption == 1) ? true : false;
        }

        internal double TopHeight
        {
            get { return this._topHeight; }
            private set { this._topHeight = value; }
        }

        internal double BottomHeight
        {
            get { return this._bottomHeight; }
            private set { this._bottomHeight = value; }
        }

        internal double Width
        {
            get { return this._width; }
            private set { this._width = value; }
        }

        internal bool HasStep
        {
            get { return this._hasStep; }
            private set { this._hasStep = value; }
        }
    }

    /// <summary>
    /// Everything CreateChamfers and CreateFLChamfers need for one plate. Segment is the edge on
    /// the plate's own detail line and SecondSegment the edge on the next line. Plate is the live
    /// model object that gets modified and cut.
    /// </summary>
    private class StepInfo
    {
        private ContourPlate _contourPlate;
        private double _stepHeight;
        private StepKind _stepSelector;
        private LineSegment _detailLineT;
        private LineSegment _detailLineB;
        private List<Point> _contourPoints;

        internal StepInfo(ContourPlate cp, double stepHeight, StepKind step, LineSegment detailLineT, List<Point> contourPoints, LineSegment detailLineB)
        {
            this.Plate = cp;
            this.Height = stepHeight;
            this.Kind = step;
            this.Segment = detailLineT;
            this.SecondSegment = detailLineB;
            this.Points = contourPoints;
        }

        internal ContourPlate Plate
        {
            get { return this._contourPlate; }
            private set { this._contourPlate = value; }
        }

        internal double Height
        {
            get { return this._stepHeight; }
            private set { this._stepHeight = value; }
        }

        internal StepKind Kind
        {
            get { return this._stepSelector; }
            private set { this._stepSelector = value; }
        }

        internal LineSegment Segment
        {
            get { return this._detailLineT; }
            private set { this._detailLineT = value; }
        }

        internal LineSegment SecondSegment
        {
            get { return this._detailLineB; }
            private set { this._detailLineB = value; }
        }

        internal List<Point> Points
        {
            get { return this._contourPoints; }
            private set { this._contourPoints = value; }
        }

        /// <summary>
        /// Assigned only by sorted position in PlanChamfers, and used to choose which settings
        /// apply.
        /// </summary>
        internal enum StepKind
        {
            Bottom,
            FirstStep,
            Middle,
            Top
        }
    }
}
