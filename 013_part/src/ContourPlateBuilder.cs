/*
 * Finds beams of the classes set in the build context that lie near the top or bottom of a chosen
 * part and overlap it in plan, then turns them into cut segments and hands those to bearing-plate
 * creation. CutNeighbouringParts does the setup. It works in two nested work planes built from the
 * part, fills the shared fields (basePart, solid, minPoint, bottomPoint, cutPolygon, cutResults,
 * candidateParts, cutCandidates), and then passes each candidate to CutAlongCandidate or
 * CreatePlates. CutAlongCandidate reads cutPolygon and appends to cutResults, so it depends on
 * CutNeighbouringParts having set both first. Every return path in CutNeighbouringParts ends each
 * SetPlane it has begun.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;
using Double = System.Double;
using Boolean = System.Boolean;
using System.Linq;
using pelnovel;

    internal partial class ContourPlateBuilder
        {
        private const String PlateTypeCode = "PL";
        private const String BearingBlockName = "BEARING BLOCK";
        /// <summary>
        /// Scale for the unit axis vectors and side factors in both methods. At 1, the axis vectors
        /// given to localPlane.Begin have length 1.
        /// </summary>
        public const Double UnitFactor = 1;
        private BuildContext context;
        private Model model;
        private Part basePart;
        /// <summary>
        /// Reassigned several times in CutNeighbouringParts. Each re-read takes the base part's
        /// solid again under the work plane current at that moment.
        /// </summary>
        private Solid solid;
        private Point minPoint;
        /// <summary>
        /// Holds the base part's solid MaximumPoint (see CutNeighbouringParts), so its Z is the top
        /// of the part's bounding box and its X and Y are the far corner used in the plan-overlap
        /// test.
        /// </summary>
        private Point bottomPoint;
        /// <summary>
        /// Face polygon of the base part. CutAlongCandidate clips every edge of a beam outline
        /// against it.
        /// </summary>
        private Polygon cutPolygon;
        private PlaneInfo entry;
        private List<Polygon> polygons;
        private Polygon cutPolygon2;
        private Solid otherSolid;
        private PlaneInfo lastEntry;
        private PlateSettings sectionInfo;
    /// <summary>
    /// Reset at each CutNeighbouringParts call. CutAlongCandidate appends to it, and a non-empty
    /// list is the condition for creating bearing plates.
    /// </summary>
    private List<CutSegment> cutResults;
    private List<Line> bottomLines;
        private List<Line> topLines;

        private List<Part> candidateParts;
        /// <summary>
        /// Holds one entry per FindSameCandidate match, since a match replaces the stored candidate
        /// instead of adding a second one.
        /// </summary>
        private List<CutCandidate2> cutCandidates;
        private Int32 cutCount;
    PrivoRix localization;
    /// <summary>
    /// Starts true. When it is false once the cuts are made, the unconnected warning is shown for
    /// reportMode below 2.
    /// </summary>
    private Boolean allConnected = true;
    
        /// <summary>
        /// Leaves every field at its default. CutNeighbouringParts reads model, context and
        /// localization, and only the other constructor sets those here.
        /// </summary>
        public ContourPlateBuilder()
            {
            }

        /// <summary>
        /// The ref Model is only read. The builder keeps its own reference to the same model
        /// object.
        /// </summary>
        public ContourPlateBuilder(BuildContext buildContext, ref Model currentModel, PrivoRix localizer)
            {
            context = buildContext;
            model = currentModel;
            localization = localizer;
            }

             
        /// <summary>
        /// Does nothing for a null part. Otherwise it works out the thickness, picks a cut spec,
        /// begins two work planes, collects candidate beams and dispatches them. It ends by
        /// creating bearing plates or showing a prompt.
        /// </summary>
        public void CutNeighbouringParts(Part part)
            {
            if (part == null) return;
            basePart = part;

            // This coordinate system is read in whatever work plane is current on entry, and it is
            // the one partPlane.Begin uses.
            CoordinateSystem coordinateSystem = part.GetCoordinateSystem();
                solid = basePart.GetSolid();
                // Passing CreateSpecTable() into the report context is what later lets it look up a spec by
                // material and thickness.
                ReportContext reportContext = new ReportContext(CreateSpecTable());
                // Collecting report properties
                String material = "";
                basePart.GetReportProperty(ResourceStringLoader.GetString(31369), ref material);
                Double thickness = 0.0;
                basePart.GetReportProperty(ResourceStringLoader.GetString(31377), ref thickness);

                pelnovel.SetPlane partPlane = new pelnovel.SetPlane(model);
                partPlane.AddModelObjects(new ModelObject[] { basePart });
                partPlane.Begin(coordinateSystem);
                Boolean verticalObject = true;
                WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
                TransformationPlane currentPlane = workPlaneHandler.GetCurrentTransformationPlane();
                // An empty TransformationPlane is the global plane. The part's Y axis is read
                // there so the vertical test does not depend on partPlane. The saved plane is
                // restored right after.
                workPlaneHandler.SetCurrentTransformationPlane(new TransformationPlane());
                coordinateSystem = part.GetCoordinateSystem();
                Vector axisY = coordinateSystem.AxisY;
                // The part counts as vertical unless the Compare.NZ test holds for the Z part of
                // its global Y axis. For example, a part whose Y axis is (0,0,1) gives
                // verticalObject false.
                if (pelnovel.Compare.NZ(axisY.Z))
                    {
                    verticalObject = false;
                    }
            workPlaneHandler.SetCurrentTransformationPlane(currentPlane);
            // When the report thickness fails the Compare.ZR test, or the part is vertical,
            // thickness comes from the bounding box. It is the Y extent, rounded, replaced by the
            // X extent when that is smaller. Example: min (0,0,0) and max (12.4,50,0) give a Y
            // extent of 50, then 12.4, which is kept unrounded.
            if (pelnovel.Compare.ZR(thickness) || verticalObject){
                    solid = basePart.GetSolid();
                    thickness = Math.Round(Distance.PointToPoint(solid.MinimumPoint, new Point(solid.MinimumPoint.X,
                    solid.MaximumPoint.Y, solid.MinimumPoint.Z)));
                    Double width = Distance.PointToPoint(solid.MinimumPoint, new Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, solid.MinimumPoint.Z));
                    if (pelnovel.Compare.LT(width, thickness))
                        {
                        thickness = width;
                        }
                    }

                // The material is upper-cased before lookup. A null result falls back to inputSpec
                // below.
                CutPlaneSpec cutSpec = reportContext.FindSpec(material.ToUpper(), thickness); 
                CutPlaneSpec inputSpec = null;
                // startDistance, plateLength and plateGap must all differ from DEF, otherwise the run stops
                // with a material prompt. endDistance is not checked.
                if (pelnovel.Compare.NE(context.startDistance, pelnovel.Constants.DEF) && pelnovel.Compare.NE(context.plateLength, pelnovel.Constants.DEF) &&
                    pelnovel.Compare.NE(context.plateGap, pelnovel.Constants.DEF))
                    {
                    // planeMode selects the argument order: planeMode 0 passes startDistance first and
                    // endDistance third, any other value swaps them.
                    if (context.planeMode == 0)
                        {
                    inputSpec = new CutPlaneSpec(thickness, context.startDistance, context.plateLength, context.endDistance, context.plateGap);
                        }
                    else
                        {
                    inputSpec = new CutPlaneSpec(thickness, context.endDistance, context.plateLength, context.startDistance, context.plateGap);
                        }
                    }
                else
                    {
                    Operation.DisplayPrompt(localization.GetText(ResourceStringLoader.GetString(31383)) + ResourceStringLoader.GetString(31615) + material);
                    partPlane.End();
                    return;
                    }
                // A spec found for the material and thickness wins over the values typed into the
                // context.
                if (cutSpec == null)
                    {
                    cutSpec = inputSpec;
                    if (cutSpec == null)
                        {
                        Operation.DisplayPrompt(localization.GetText(ResourceStringLoader.GetString(31383)) + ResourceStringLoader.GetString(31615) + material);
                        partPlane.End();
                        return;
                        }
                    }
		            
                // This second SetPlane nests inside partPlane and is ended before it at the end of
                // the method. planeFace 1 selects the face for the base part, for every candidate
                // and for bearing-plate creation.
                pelnovel.SetPlane localPlane = new pelnovel.SetPlane(model);
                localPlane.AddModelObjects(new ModelObject[] { basePart });
                Int32 planeFace = 1;
                // Default origin is the bounding-box minimum with axes +X and +Y/+Z. With planeMode 1 the
                // origin moves to max X, min Y, max Z and both axes are negated, so the plane is
                // mirrored.
                Point origin = basePart.GetSolid().MinimumPoint;
                int direction = 1;
                if (context.planeMode == 1)
                {
                    solid = basePart.GetSolid();
                    origin = new Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, solid.MaximumPoint.Z);
                    direction = -1;
                }
                // For a vertical part the second axis is -Y, otherwise +Z, and both are scaled by
                // direction. Example with planeMode 1 on a vertical part: the X axis is (-1,0,0)
                // and the second axis is (0,1,0), since -1 times -1 gives +1.
                if (verticalObject)
                    {
                    localPlane.Begin(origin, new Vector(UnitFactor * direction, 0, 0),
                        new Vector(0, -UnitFactor * direction, 0));
                    }
                else
                    {
                    localPlane.Begin(origin, new Vector(1 * direction, 0, 0),
                        new Vector(0, 0, 1 * direction));
                    }
                

                // Read again after localPlane.Begin, so minPoint and bottomPoint describe the part
                // in the local plane that the candidate tests below also use.
                solid = basePart.GetSolid();
                minPoint = solid.MinimumPoint;
                bottomPoint = solid.MaximumPoint;
                cutResults = new List<CutSegment>();
                // The base part is fetched with true as the third argument, while candidates use
                // false.
                cutPolygon = GetFacePolygon(basePart, planeFace, true);
                FillBottomLines();
                FillTopLines();

                 
                // Each setting is split on single spaces. An empty setting yields a list holding
                // one empty string, and doubled spaces also give empty entries.
                ArrayList classList1 = new ArrayList(context.classList1.Split(' '));
                ArrayList classList2 = new ArrayList(context.classList2.Split(' '));
                ArrayList classList3 = new ArrayList(context.classList3.Split(' '));
                // RemoveRepeatedClasses can change the second and third lists before matching.
                RemoveRepeatedClasses(classList1, ref classList2, ref classList3);
                 
                // Every part in the model is enumerated, but only objects that are Beam instances
                // are kept. A beam must have a class in one of the three lists, and the base part
                // is excluded by its ID.
                Type[] typeFilter = new Type[] { typeof(Part) };
                ModelObjectEnumerator objects = model.GetModelObjectSelector().GetAllObjectsWithType(typeFilter);
                candidateParts = new List<Part>();
                cutCandidates = new List<CutCandidate2>();
                while (objects.MoveNext())
                {
                    Beam beam = objects.Current as Beam;
                    if (beam != null) {
                        if (classList1.Contains(beam.Class) || classList2.Contains(beam.Class) || classList3.Contains(beam.Class))
                        {
                            if (basePart.Identifier.ID != beam.Identifier.ID)
                            {
                                candidateParts.Add(beam);
                            }
                        }
                    }
                }

 
                if (candidateParts == null)
                {
                    partPlane.End();
                    localPlane.End();
                    return;
                }


                // Both points sit on the Z axis, so each PointToPoint call below returns a plain Z
                // difference. maxZ takes bottomPoint.Z, which is the top of the part.
                Point minZ = new Point(0, 0, minPoint.Z);
                Point maxZ = new Point(0, 0, bottomPoint.Z);
                for (int index = 0; index < candidateParts.Count; index++)
                {
                    Solid candidateSolid = candidateParts[index].GetSolid();
                    // Every entry was added as a Beam, so the casts hold. A beam is upright when
                    // the Y part of its unit direction beats the X part under Compare.GT. Example:
                    // direction (0.6,0.8,0) is upright.
                    Vector beamDirection = new Vector((candidateParts[index] as Beam).EndPoint - (candidateParts[index] as Beam).StartPoint);
                     
                    beamDirection.Normalize();
                    Boolean upright = false;
                    if (pelnovel.Compare.GT(Math.Abs(beamDirection.Y), Math.Abs(beamDirection.X)))
                    {
                        upright = true;
                    }
                    Point candidateMin = new Point(0, 0, candidateSolid.MinimumPoint.Z);
                    Point candidateMax = new Point(0, 0, candidateSolid.MaximumPoint.Z);
                    Double distMaxToMin = Distance.PointToPoint(maxZ, candidateMin);
                    Double distMaxToMax = Distance.PointToPoint(maxZ, candidateMax);
                    // topDistance is the smaller gap from the part top to either Z end of the
                    // beam. Example: a top at Z 200 and a beam from 200 to 500 give gaps 0 and
                    // 300, so topDistance is 0. bottomDistance is found the same way from the part
                    // bottom.
                    Double topDistance = distMaxToMin;
                    if (pelnovel.Compare.LT(distMaxToMax, distMaxToMin))
                        {
                        topDistance = distMaxToMax;
                        }
                    Double distMinToMin = Distance.PointToPoint(minZ, candidateMin);
                    Double distMinToMax = Distance.PointToPoint(minZ, candidateMax);
                    Double bottomDistance = distMinToMin;
                    if (pelnovel.Compare.LT(distMinToMax, distMinToMin))
                        {
                        bottomDistance = distMinToMax;
                        }
                    Polygon candidatePolygon = null;
                    // Keep beams within maxTopGap of the slab top or within maxBottomGap of its bottom.
                    // Either condition is enough.
                    if (pelnovel.Compare.LE(topDistance, context.maxTopGap) || pelnovel.Compare.LE(bottomDistance, context.maxBottomGap))
                    {
                        // Plan-overlap test: the beam is dropped only if its box lies wholly
                        // before or beyond the part's box in X, or likewise in Y. Boxes that just
                        // touch still pass.
                        if (!pelnovel.Compare.LT(candidateSolid.MaximumPoint.X, minPoint.X) && !pelnovel.Compare.GT(candidateSolid.MinimumPoint.X, bottomPoint.X))
                        {
                            if (!pelnovel.Compare.LT(candidateSolid.MaximumPoint.Y, minPoint.Y) && !pelnovel.Compare.GT(candidateSolid.MinimumPoint.Y, bottomPoint.Y))
                            {
                                candidatePolygon = GetFacePolygon(candidateParts[index], planeFace, false);
                                if (candidatePolygon != null)
                                {
                                    List<Polygon> candidatePolygons = new List<Polygon>();
                                    
                                    // Only candidates for which CrossesSlab succeeds go on. CrossesSlab may rewrite
                                    // the polygon and fill candidatePolygons.
                                    if (CrossesSlab(ref candidatePolygon, ref candidatePolygons))
                                    {
                                        Double length;
                                        Double secondValue;
                                        Double thirdValue;
                                        // The beam class picks one of the three lists, and that
                                        // list's settings give lockType and three values.
                                        Int32 lockType = GetClassSettings(GetClassListNumber(candidateParts[index].Class, classList1, classList2, classList3), out length,
                                            out secondValue, out thirdValue);
                                        // With no positive configured length, a touching beam gets
                                        // 100. Otherwise it gets topDistance rounded to two
                                        // places, e.g. 37.456 becomes 37.46.
                                        if (pelnovel.Compare.LE(length, 0))
                                        {
                                            if (pelnovel.Compare.LE(topDistance, 0))
                                            {
                                                length = 100;
                                            }
                                            else
                                            {
                                                length = Math.Round(topDistance, 2);
                                            }
                                        }

                                        // The length chosen above is stored as the candidate's
                                        // thickness.
                                        CutCandidate2 candidate = new CutCandidate2
                                        {
                                            thickness = length,
                                            direction = beamDirection,
                                            outline = candidatePolygon,
                                            outlines = candidatePolygons,
                                            alongY = upright,
                                            lockType = lockType,
                                            secondValue = secondValue,
                                            thirdValue = thirdValue
                                        };
                                        // FindSameCandidate can return the index of an existing candidate that
                                        // the new one replaces. A negative index means append, so
                                        // one slot per match is kept.
                                        if (cutCandidates.Count > 0)
                                        {
                                            Int32 neighbourIndex = FindSameCandidate(ref candidate);
                                            if (neighbourIndex >= 0)
                                            {
                                                cutCandidates[neighbourIndex] = candidate;
                                            }
                                            else
                                            {
                                                cutCandidates.Add(candidate);
                                            }
                                        }
                                        else
                                        {
                                            cutCandidates.Add(candidate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Candidates are processed in list order. Upright ones go to CutAlongCandidate,
                // and the rest go to CreatePlates.
                for (Int32 candidateIndex = 0; candidateIndex < cutCandidates.Count; candidateIndex++)
                {
                    if (cutCandidates[candidateIndex].alongY)
                    {
                        CutAlongCandidate(cutCandidates[candidateIndex]);
                    }
                    else
                    {
                        CreatePlates(cutCandidates[candidateIndex]);
                    }
                }

                // Both specs are passed on, and the prompt line is cleared with an empty string
                // before any warning.
                if (cutResults.Count > 0)
                {
                    CreateBearingPlates(cutSpec, inputSpec, planeFace);
                    Operation.DisplayPrompt("");

                    // The unconnected warning appears only for reportMode 0 or 1. reportMode 0 and 1 pick
                    // different position texts.
                    if (!allConnected && context.reportMode < 2)
                    {
                        String positionText;
                        if (context.reportMode.Equals(0))
                        {
                            positionText = localization.GetText(ResourceStringLoader.GetString(31553));
                           
                        }
                        else
                        {
                            positionText = localization.GetText(ResourceStringLoader.GetString(31566));
                        }
                        Operation.DisplayPrompt(localization.GetText(ResourceStringLoader.GetString(31520)) +
                                                ResourceStringLoader.GetString(31615) + positionText + ResourceStringLoader.GetString(31615) + localization.GetText(ResourceStringLoader.GetString(31534)));
                    }
                }
                else
                {
                    // With no cut segments, only this message is shown and no bearing plates are
                    // made.
                    Operation.DisplayPrompt(localization.GetText(ResourceStringLoader.GetString(31499)));
                }
                localPlane.End();
            partPlane.End();
        }


        /// <summary>
        /// Builds cut segments for one upright candidate. It clips each outline edge against
        /// cutPolygon, collects the mostly-Y pieces as cuts plus one main segment, and sorts the
        /// cuts into up to three lines by side and X. It then adds the resulting CutSegments to
        /// cutResults. It returns without adding anything when no cuts remain, the gap is zero, or
        /// no reference line is found.
        /// </summary>
        private void CutAlongCandidate(CutCandidate2 candidate)
        {
            Polygon polygon = candidate.outline;
            List<CutCandidate> cuts = new List<CutCandidate>();
            LineSegment mainSegment = null;
            LineSegment mainSource = null;
            LineSegment existingSegment;
            Boolean crossing = false;
            // The outline is walked as a closed ring, with each edge running from the next point
            // back to the current one. For four points the edges are 1→0, 2→1, 3→2 and 0→3.
            for (Int32 index = 0; index < polygon.Points.Count; index++)
                {
                Int32 next;
                if (index == (polygon.Points.Count - 1))
                    {
                    next = 0;
                    }
                else
                    {
                    next = index + 1;
                    }
                Point first = polygon.Points[next] as Point;
                Point second = polygon.Points[index] as Point;
                LineSegment edge = new LineSegment(first, second);
                List<LineSegment> pieces = pelnovel.Geo.CutLineByPolygon2D(edge, cutPolygon, true, false);
                Vector edgeDirection;
                // For an outside edge that runs mostly along Y, a side segment of the beam polygon
                // is used instead. With several sides, get_longest_line_segment picks the one that matches this edge.
                if (pieces.Count == 0)
                    {
                    edgeDirection = new Vector(first - second);
                    edgeDirection.Normalize();
                    if (pelnovel.Compare.GT(Math.Abs(edgeDirection.Y), Math.Abs(edgeDirection.X))) 
                        {
                        List<LineSegment> edgeSegments = get_line_segments_from_polygon(polygon, true);
                        LineSegment sideSegment = null;
                        if (edgeSegments.Count > 1)
                            {
                            sideSegment = get_longest_line_segment(edgeSegments, edge, true);
                            }
                        else if (edgeSegments.Count > 0)
                            {
                            sideSegment = edgeSegments[0];
                            }
                        if (sideSegment != null)
                            {
                            pieces.Add(sideSegment);
                            edge = sideSegment;
                            }
                        }
                    }


                // Only the first clipped piece of an edge is used, even when clipping splits it
                // into several pieces.
                if (pieces.Count > 0)
                {
                    Int32 pieceIndex = 0;
                    first = pieces[pieceIndex].Point1;
                    second = pieces[pieceIndex].Point2;
                    // check_order_of_point_in_list_segment may swap the end points among the pieces. The direction is taken only
                    // after that.
                    check_order_of_point_in_list_segment(pieces, ref first, ref second);

                    edgeDirection = new Vector(first - second);
                    
                    edgeDirection.Normalize();
                    if (pelnovel.Compare.GT(Math.Abs(edgeDirection.Y), Math.Abs(edgeDirection.X)))
                        {
                        CutCandidate cut = new CutCandidate();
                        // A new line is a plain cut. The first line is_rectangle already knows becomes the
                        // main segment. A later, longer known line takes over as main, and the old
                        // main drops back to a plain cut.
                        if (!is_rectangle(new LineSegment(first, second), out existingSegment))
                            {
                            cut.l1 = new Line(first, second);
                            cut.ls_original = edge;
                            cuts.Add(cut);
                            }
                        else if (mainSegment != null && pelnovel.Compare.GT(edge.Length(), mainSegment.Length()))
                            {
                            cut.l1 = new Line(mainSegment.Point1, mainSegment.Point2);
                            cut.ls_original = mainSource;
                            cuts.Add(cut);
                            mainSegment = new LineSegment(first, second);
                            mainSource = edge;
                            }
                        else if (mainSegment != null)
                            {
                            cut.l1 = new Line(first, second);
                            cut.ls_original = edge;
                            cuts.Add(cut);
                            }
                        else
                            {
                            mainSegment = new LineSegment(first, second);
                            mainSource = edge;
                            }
                        }
                    else
                        {
                        // Any piece that runs mostly along X marks the outline as crossing the
                        // part. Only that flag allows the fallback below when no cuts were found.
                        crossing = true;
                        }
                    }
                }

            // Fallback: the outline's sides serve as cuts. If no main segment exists, the first
            // side becomes the main, and each later side equal to the main in neither direction
            // becomes a cut. Example: with sides A, B and C and no main, A is the main and B and C
            // are cuts.
            if (cuts.Count == 0)
                {
                if (crossing)
                    {
                    List<LineSegment> fallbackSegments = get_line_segments_from_polygon(polygon, true);
                    if (fallbackSegments.Count > 0)
                        {
                        Int32 start = 0;
                        if (mainSegment == null)
                            {
                            mainSegment = fallbackSegments[0];
                            mainSource = mainSegment;
                            start++;
                            }
                        for (Int32 sideIndex = start; sideIndex < fallbackSegments.Count; sideIndex++)
                            {
                            if (!pelnovel.Geo.CompareTwoLinesSegment2D(mainSegment, fallbackSegments[sideIndex])
                                && !pelnovel.Geo.CompareTwoLinesSegment2D(new LineSegment(mainSegment.Point2, mainSegment.Point1), fallbackSegments[sideIndex]))
                                {
                                CutCandidate sideCut = new CutCandidate();
                                sideCut.l1 = new Line(fallbackSegments[sideIndex].Point1, fallbackSegments[sideIndex].Point2);
                                sideCut.ls_original = fallbackSegments[sideIndex];
                                cuts.Add(sideCut);
                                }
                            }
                        }
                    }
                }
            
            // complete_cut_candidates and check_order_TW_lis_for_distance_to_origin may reorder or trim the cuts and change the main segment, so the normal is
            // computed before check_order_TW_lis_for_distance_to_origin.
            complete_cut_candidates(ref cuts, ref mainSegment, ref mainSource);
            Line firstLine = null;
            Line secondLine = null;
            Line thirdLine = null;
            LineSegment firstSource = null;
            LineSegment secondSource = null;
            LineSegment thirdSource = null;
            Vector normal = null;
            // The normal is the direction turned a quarter turn in XY, (-y, x, z). Example:
            // (0,1,0) gives (-1,0,0). When a main segment exists, it overrides the normal taken
            // from the first polygon side.
            if (cuts.Count > 0)
                {
                if (mainSegment == null)
                    {
                    List<LineSegment> directionSegments = get_line_segments_from_polygon(polygon, true);
                    if (directionSegments.Count > 0)
                        {
                        normal = directionSegments[0].GetDirectionVector();
                        normal.Normalize();
                        normal = new Vector(-1 * normal.Y, normal.X, normal.Z);
                        }
                    }
                if (mainSegment != null)
                    {
                    normal = mainSegment.GetDirectionVector();
                    normal.Normalize();
                    normal = new Vector(-1 * normal.Y, normal.X, normal.Z);
                    }
                check_order_TW_lis_for_distance_to_origin(ref cuts, ref mainSegment, ref mainSource, true);
                // Each cut is sorted by side. When there is more than one cut, the is_left_right
                // result is inverted. Within a group, a new line with smaller origin X takes the
                // first slot and pushes the old one to thirdLine, otherwise it goes to thirdLine.
                // thirdLine is shared by both groups, so the latest write wins.
                for (Int32 cutIndex = 0; cutIndex < cuts.Count; cutIndex++)
                    {
                    Point lineOrigin = cuts[cutIndex].l1.Origin;
                    Boolean inside = is_left_right(cuts[cutIndex].ls_original, polygon.Points, true);
                    if (cuts.Count > 1)
                        {
                        inside = !inside;
                        }
                    if (inside)
                        {
                        if (firstLine != null)
                            {
                            if (pelnovel.Compare.LT(firstLine.Origin.X, lineOrigin.X))
                                {
                                thirdLine = cuts[cutIndex].l1;
                                thirdSource = cuts[cutIndex].ls_original;
                                }
                            else
                                {
                                thirdLine = firstLine;
                                thirdSource = firstSource;
                                firstLine = cuts[cutIndex].l1;
                                firstSource = cuts[cutIndex].ls_original;
                                }
                            }
                        else
                            {
                            firstLine = cuts[cutIndex].l1;
                            firstSource = cuts[cutIndex].ls_original;
                            }
                        }
                    else if (secondLine != null)
                        {
                        if (pelnovel.Compare.LT(secondLine.Origin.X, lineOrigin.X))
                            {
                            thirdLine = cuts[cutIndex].l1;
                            thirdSource = cuts[cutIndex].ls_original;
                            }
                        else
                            {
                            thirdLine = secondLine;
                            thirdSource = secondSource;
                            secondLine = cuts[cutIndex].l1;
                            secondSource = cuts[cutIndex].ls_original;
                            }
                        }
                    else
                        {
                        secondLine = cuts[cutIndex].l1;
                        secondSource = cuts[cutIndex].ls_original;
                        }
                    }
                }
            else
                {
                return;
                }
            Vector offset = null;
            // With no main segment but two usable lines, the segments come straight from the gap
            // between them. baseLine is the first-group line if present. When both groups have a
            // line, the second-group line replaces thirdLine.
            if (mainSegment == null)
                {
                if (thirdLine != null || (firstLine != null && secondLine != null))
                    {
                    double side = UnitFactor;
                    Line baseLine;
                    LineSegment baseSource;
                    if (firstLine != null)
                        {
                        baseLine = firstLine;
                        baseSource = firstSource;
                        if (secondLine != null)
                            {
                            thirdLine = secondLine;
                            }
                        }
                    else
                        {
                        baseLine = secondLine;
                        baseSource = secondSource;
                        }
                    // length is the length of thirdLine's direction vector, and gap is measured
                    // from that line's midpoint to baseLine. Example: origin (300,0,0), direction
                    // (0,1000,0) and a base line along X 0 give a midpoint of (300,500,0), a gap
                    // of 300 and an offset of (150,0,0).
                    Double length = Distance.PointToPoint(thirdLine.Origin, new Point(thirdLine.Origin + (Point)thirdLine.Direction));
                    Vector lineDirection = new Vector((Point)thirdLine.Direction);
                    lineDirection.Normalize();
                    Double gap = Distance.PointToLine(new Point(thirdLine.Origin + (Point)(lineDirection * (length / 2))), baseLine);
                    Vector perpendicular = new Vector(lineDirection.Y, -1 * lineDirection.X, 0);
                    // Lines that fail the Compare.NZ test on their gap add nothing.
                    if (!pelnovel.Compare.NZ(gap))
                        {
                        return;
                        }
                    cutResults.AddRange(create_cast_units_base_on_position(baseSource,
                        new LineSegment(thirdLine.Origin, new Point(thirdLine.Origin + (Point)thirdLine.Direction)),
                        perpendicular * side * (gap / 2), gap, true, candidate, normal));
                    return;
                    }
                }
            Double sign = UnitFactor;
            // The lines are listed in the order first, second, third. firstIndex and secondIndex
            // record where the first- and second-group lines sit, or stay -1 when a line is
            // absent.
            List<Line> lines = new List<Line>();
            List<LineSegment> sources = new List<LineSegment>();
            Int32 firstIndex = -1;
            Int32 secondIndex = -1;
            if (firstLine != null)
                {
                lines.Add(firstLine);
                sources.Add(firstSource);
                firstIndex = 0;
                }
            if (secondLine != null)
                {
                lines.Add(secondLine);
                sources.Add(secondSource);
                secondIndex = lines.Count - 1;
                }
            if (thirdLine != null)
                {
                lines.Add(thirdLine);
                sources.Add(thirdSource);
                }
            Line chosenLine;
            LineSegment chosenSource;
            if (lines.Count > 1 && mainSource != null)
                {
                // With several lines and a main segment, get_index_from_list_lines picks the line to pair with the main.
                // Choosing the first-group line negates the offset.
                Int32 chosenIndex = get_index_from_list_lines(lines, true, secondIndex, new Line(mainSource.Point1, mainSource.Point2));
                chosenLine = lines[chosenIndex];
                chosenSource = sources[chosenIndex];
                if (firstIndex.Equals(chosenIndex))
                    {
                    sign = -1;
                    }
                }
            else if (firstLine != null)
                {
                chosenLine = firstLine;
                chosenSource = firstSource;
                sign = -1;
                }
            else
                {
                chosenLine = secondLine;
                chosenSource = secondSource;
                }
            Line referenceLine = null;
            Double distance;
            if (mainSource != null)
                {
                // The distance runs from the getTSGPoint point of the main line to the chosen line. A
                // reference line exists only if is_rectangle recognises the main segment.
                distance = Distance.PointToLine(getTSGPoint(new Line(mainSource.Point1, mainSource.Point2)), chosenLine);
                LineSegment existing = null;
                if (is_rectangle(mainSegment, out existing))
                    {
                    referenceLine = new Line(existing.Point1, existing.Point2);
                    }
                }
            else
                {
                // With no main source, the distance and the reference line both come from
                // get_distance_from_collections_lines. The third argument tells it whether a
                // second-group line exists.
                distance = get_distance_from_collections_lines(chosenLine, true, !(secondLine == null), ref referenceLine);
                }
            // Without a reference line no segments are created for this candidate.
            if (referenceLine == null)
                {
                return;
                }
            Vector chosenDirection = new Vector((Point)chosenLine.Direction);
            chosenDirection.Normalize();
            // offset is perpendicular to the chosen line in XY, with half the distance as its
            // length. Example: direction (0,1,0) and distance 400 give (200,0,0).
            offset = new Vector(chosenDirection.Y, -1 * chosenDirection.X, 0);
            offset *= distance / 2;
            if (mainSource == null)
                {
                // Only the X part of the offset is passed to get_offset_sec. If get_offset_sec finds nothing, the
                // reference line's own segment becomes the main.
                mainSource = get_offset_sec(chosenSource, new Vector(offset.X, 0, 0), referenceLine);
                if (mainSource == null)
                    {
                    mainSource = new LineSegment(referenceLine.Origin, referenceLine.Origin + (Point)referenceLine.Direction);
                    }
                }
            // With a second-group line the offset is negated once more and the sixth argument is
            // true. So when sign is -1 here, the offset passes unchanged, since -1 times -1 gives
            // +1.
            if (secondLine != null)
                {
                cutResults.AddRange(create_cast_units_between_sections(mainSource, new LineSegment(chosenLine.Origin, chosenLine.Origin + (Point)chosenLine.Direction),
                    -1 * sign * offset, distance, true, true, candidate, normal));
                }
            else
                {
                cutResults.AddRange(create_cast_units_between_sections(mainSource, new LineSegment(chosenLine.Origin, chosenLine.Origin + (Point)chosenLine.Direction),
                    sign * offset, distance, true, false, candidate, normal));
                }
        }

    }
