/*
 * Plans straight reinforcement in one section of a part. LoadPartContours cuts the part, the parts
 * matched by the embed filter and the part's cut booleans with the plane at Y = coorX, keeping the
 * part outline, the embedded contours that overlap it and the openings at least the given length
 * wide. The cut methods trim caller-supplied wires or segments to the outline less cover, or clear
 * of the openings and embedded contours plus cover, through CutWiresByPolygons and the offset
 * contours of CutContourByVariouseCover. PlaceRebars and GetRebarSegments add bars above and below
 * each opening or embedded contour, some sized to replace the area of the bars the contour cuts,
 * and AddBorderBars adds bars along horizontal outline edges. LoadPartContours has to run before
 * the cut and placement methods, which read the outline and contour lists it fills.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using CydeLia;

/// <summary>
/// Holds one bar direction's settings, fixed in the constructor, and the contours of the last
/// loaded section; the placement methods add wires to, and resize wires in, the lists the caller
/// passes in rather than copying them.
/// </summary>
internal class FiligranRebarPlanner {
	
	Model model;
	
	// input
	double minDensityOpening;
	/// <summary>
	/// minDensityOpening and minDensityEmbedded are compared with a contour's height, not with an
	/// area: SetUpAroundPolygon adds extra bars when the contour is taller than the threshold and
	/// density bars otherwise.
	/// </summary>
	double minDensityEmbedded;
	/// <summary>
	/// Angle in degrees; its tangent times a bar's Z distance from the contour edge is added to
	/// each end of a density bar, on top of 40 diameters.
	/// </summary>
	double lengAngle;
	double maxSideDifference;
	/// <summary>
	/// Spacing tried first by FillByDensity; a spacing of 50 is the last fallback.
	/// </summary>
	double gridSize;
	/// <summary>
	/// Outline covers for CutWiresByOutline and AddPartOfRebar: coverTopOrLeft goes to edges whose
	/// preceding edge runs more along the plane's Y than its X, coverBottomOrRight to the rest.
	/// </summary>
	double coverTopOrLeft;
	double coverBottomOrRight;
	/// <summary>
	/// Grows a contour's Z range on both sides when MeasureAroundPolygon tells cut bars from
	/// neighbours, and is the side cover density bars keep from the contour edge.
	/// </summary>
	double coverT;
	/// <summary>
	/// PolishRebars drops every cut wire shorter than rebarLengMin or longer than rebarLengMax.
	/// </summary>
	double rebarLengMin, rebarLengMax;
	double backSideCover;
	/// <summary>
	/// Border bars are only added for the cross direction and only when this is set.
	/// </summary>
	bool extraBorderBar;
	/// <summary>
	/// Both the Z distance within which an existing bar counts as a border bar and the offset of a
	/// new border bar from its outline edge.
	/// </summary>
	double distanceToBorderBar;
	double borderBarDiameter;
	/// <summary>
	/// Largest distance between a new bar piece's end and an existing bar at the same height for
	/// the piece to be merged into it.
	/// </summary>
	double gapOverlaps;
	/// <summary>
	/// Text of allowed diameters, read by GeometryHelper.ParseNumbers.
	/// </summary>
	string looseDiameter;
	string embedFiltr;
	/// <summary>
	/// When set, SetUpAroundPolygon may enlarge the bars just above and below a contour instead of
	/// adding new ones.
	/// </summary>
	bool compareWithExisting;
	
	/// <summary>
	/// Section contours of other filtered parts that have at least one vertex inside Outline; bars
	/// are cut around them like openings.
	/// </summary>
	List<List<Point>> embeddedPoints;
	/// <summary>
	/// Filtered parts other than the host, refilled by LoadPartContours.
	/// </summary>
	List<ModelObject> objs;
	/// <summary>
	/// Section contours of the host's booleans that are at least as wide in X as LoadPartContours
	/// requires.
	/// </summary>
	List<List<Point>> openingPoints;
	
	/// <summary>
	/// Side cover of extra bars from the contour edge.
	/// </summary>
	double coverE;
	/// <summary>
	/// Spacing of extra bars.
	/// </summary>
	double backCover;
	int addBigOutline;
	/// <summary>
	/// Number of extra bars wanted on each side of a tall contour.
	/// </summary>
	int numOfExtraBars;
	string extraBarsDiameter;
	/// <summary>
	/// Any non-zero value makes AnchorLength return 100000, so extra bars run out to the outline
	/// and are trimmed there.
	/// </summary>
	int orientationOfBigOpening;
	/// <summary>
	/// Farthest a placed bar may sit from the contour edge; it is also the start distance when
	/// AddExtraBars finds no place near the neighbours.
	/// </summary>
	double maxExtraBarsDistance;
	int fillExtraBarsArrField;
	/// <summary>
	/// Z range beyond the contour edge in which FitDiameters looks for neighbours to enlarge.
	/// </summary>
	double minDistanceForExtraBars;
	int fillLooseBarArrType;
	/// <summary>
	/// Least height a contour needs before extra bars are placed.
	/// </summary>
	double minOpSize;
	int anchorType;
	/// <summary>
	/// addingReg allows density bars and addingBig extra bars; each is true when its plugin flag is
	/// 0.
	/// </summary>
	bool addingReg;
	bool addingBig;
	
	/// <summary>
	/// Settings for the braced girder bars of AddGirderSegments: anchor angle and length, side
	/// cover, spacing and the closer spacing used as a fallback.
	/// </summary>
	double girderAnchorAngle;
	double girderAnchorLength;
	double girderOpeningSideCover;
	double girderBracedSpace;
	double girderBracedMinSpacing;
	
	bool isCross;
	
	/// <summary>
	/// First contour of the host's section; every outline cover and border bar works from it.
	/// </summary>
	public List<Point> Outline { get; protected set; }
	
	/// <summary>
	/// Direction-dependent settings take the cross or long value from data once, according to
	/// cross; the remaining settings are shared by both directions.
	/// </summary>
	public FiligranRebarPlanner(StructuresDataPlugin data, bool cross) {
		// input initialize
		model = data.model;
		embedFiltr = data.embedFiltr;
		looseDiameter = cross ? data.looseDiamCross : data.looseDiamLong;
		minDensityOpening = cross ? data.minDensityOpCross : data.minDensityOpLong;
		minDensityEmbedded = cross ? data.minDensityEmCross : data.minDensityEmLong;
		lengAngle = data.looseRebarAngle;
		maxSideDifference = data.maxDistanceRebar;
		gridSize = cross ? data.gridSizeCross : data.gridSizeLong;
		backSideCover = cross ? data.crossHoleCover : data.longHoleCover;
		rebarLengMin = cross ? data.rebarLengMinC : data.rebarLengMinL;
		rebarLengMax = cross ? data.rebarLengMaxC : data.rebarLengMaxL;
		coverTopOrLeft = cross ? data.sideCoverStCross : data.sideCoverStLong;
		coverBottomOrRight = cross ? data.sideCoverEndCross : data.sideCoverEndLong;
		coverT = cross ? data.crossSideHoleCover : data.longSideHoleCover;
		// Several plugin flags become booleans by comparison: compareWithExisting is true for
		// adaptExistRebar 0, extraBorderBar for 1.
		compareWithExisting = data.adaptExistRebar == 0;
		distanceToBorderBar = data.distanceToBorderBar;
		extraBorderBar = data.extraBorderBar == 1;
		borderBarDiameter = data.borderBarDiameter;
		coverE = cross ? data.crossSideBigHoleCover : data.longSideBigHoleCover;
		backCover = cross ? data.crossSpaceBigHole : data.longSpaceBigHole;
		addBigOutline = cross ? data.addingCrossBig : data.addingLongBig;
		numOfExtraBars = cross ? data.numExtraBarsCross : data.numExtraBarsLong;
		extraBarsDiameter = cross ? data.extraBarsDiamCross : data.extraBarsDiamLong;
		orientationOfBigOpening = cross ? data.bigOpeningNextTo : data.bigOpeningAbove;
		maxExtraBarsDistance = data.maxDistanceExtraBarsOpening;
		fillExtraBarsArrField = data.adaptExistBarsBig;
		minDistanceForExtraBars = data.maxDistanceNeighbourBarOpening;
		fillLooseBarArrType = data.addLooseBarBig;
		minOpSize = cross ? data.minOpSizeCross : data.minOpSizeLong;
		anchorType = data.anchorCalculationType;
		addingReg = cross ? data.addingCross == 0 : data.addingLong == 0;
		addingBig = cross ? data.addingCrossBig == 0 : data.addingLongBig == 0;
		gapOverlaps = data.gapBetweenBars;

		girderAnchorAngle = data.girderAnchorAngle;
		girderAnchorLength = data.girderAnchorLength;
		girderOpeningSideCover = data.bracedGirderOpeningSideCover;
		girderBracedSpace = data.braceGirderSpacing;
		girderBracedMinSpacing = data.bracedGirderMinSpacing;
		isCross = cross;
	}
	
	/// <summary>
	/// The three points span the plane Y = coorX along X and Z, so the outline and every kept
	/// contour lie in that plane, and only the first contour of each section is kept. Each call
	/// replaces the outline, the part list and both contour lists.
	/// </summary>
	public void LoadPartContours (Part beam, double coorX, double length) {
		
		Point origin = new Point (0, coorX, 0);
		Point testPoint = new Point (100, coorX, 0);
		Point testPointCrossWise = new Point (0, coorX, 100000);
		
		pelnovel.Intersect.PlaneSolidIntersect intersectPlane = new pelnovel.Intersect.PlaneSolidIntersect (model);
		List<List<Point>> hostIntersect = intersectPlane.PlaneIntersectList (beam, origin, testPoint, testPointCrossWise, Solid.SolidCreationTypeEnum.FITTED);
		Outline = hostIntersect[0];
		ModelObjectSelector mos = model.GetModelObjectSelector();
		objs = new List<ModelObject> ();
		embeddedPoints = new List<List<Point>> ();
		openingPoints = new List<List<Point>> ();
		// Beams, polybeams and contour plates that match embedFiltr are collected; the host can be
		// among them and is dropped below.
		ModelObjectEnumerator moe = mos.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, embedFiltr);
		objs.AddRange(GeometryHelper.ToModelObjectList(moe));
		moe = mos.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM, embedFiltr);
		objs.AddRange(GeometryHelper.ToModelObjectList(moe));
		moe = mos.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.CONTOURPLATE, embedFiltr);
		objs.AddRange(GeometryHelper.ToModelObjectList(moe));
		
		// check for embedded parts overlapping our contour
		for (int i = 0; i < objs.Count; i++) {
			Part p = objs[i] as Part;
			if (p.Identifier.GUID != beam.Identifier.GUID) {
				List<List<Point>> intersectOfEmbeded = intersectPlane.PlaneIntersectList (p, origin, testPoint, testPointCrossWise, Solid.SolidCreationTypeEnum.FITTED);
				// Overlap is decided on vertices: the part is kept when at least one vertex of its
				// first contour lies inside the outline.
				if (intersectOfEmbeded.Count > 0 && CheckIfPointsOverlap (hostIntersect[0], intersectOfEmbeded[0])) {
					embeddedPoints.Add(intersectOfEmbeded[0]);
				}
			} else {
				// Removing the host shifts the next part into slot i, so the index is stepped back
				// to look at it.
				objs.RemoveAt (i);
				i -= 1;
			}
		}
		
		// and the openings cut by the plane
		ModelObjectEnumerator booleanParts = beam.GetBooleans();
		while (booleanParts.MoveNext()) {
			ModelObject obj = booleanParts.Current;
			// The exact type is checked, so only BooleanPart objects are read, and only their
			// operative part is cut by the plane.
			if (obj.GetType() == typeof(BooleanPart)) {
				
				Part opening = (obj as BooleanPart).OperativePart;
				List<List<Point>> planeOfOpening = intersectPlane.PlaneIntersectList(opening, origin, testPoint, testPointCrossWise, Solid.SolidCreationTypeEnum.FITTED);
				if (planeOfOpening.Count > 0) {
					double maxX, minX, maxZ, minZ;
					GeometryHelper.GetPointBounds(planeOfOpening[0], out maxX, out minX, out maxZ, out minZ);
					
					// whether opening is bigger than given size
					if (Compare.GE(maxX - minX, length)) {
						openingPoints.Add (planeOfOpening[0]);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Keeps the pieces of each wire inside the outline shrunk by the outline covers; backSideCover
	/// and coverT are handed on too but are only read for openings.
	/// </summary>
	public List<RebarWire> CutWiresByOutline (List<RebarWire> rebarSet, SetPlane planes) {
		List<RebarWire> newWires = new List<RebarWire>();
		List<List<Point>> pointLists = new List<List<Point>>();
		pointLists.Add (Outline);
		newWires = CutWiresByPolygons (rebarSet, pointLists, planes, false, coverTopOrLeft, coverBottomOrRight, backSideCover, coverT, 0);
		return newWires;
	}
	
	/// <summary>
	/// Removes the parts of wires lying in any opening or embedded contour grown by cover. With no
	/// contours the input list is returned as is, so no length filtering by PolishRebars takes
	/// place.
	/// </summary>
	public List<RebarWire> CutWiresByBooleans (List<RebarWire> rebarSet, SetPlane planes) {
		List<RebarWire> newWires = new List<RebarWire>();
		List<List<Point>> pointLists = new List<List<Point>>();
		pointLists.AddRange (openingPoints);
		pointLists.AddRange (embeddedPoints);
		if (pointLists.Count > 0) {
			newWires = CutWiresByPolygons (rebarSet, pointLists, planes, true, coverTopOrLeft, coverBottomOrRight, backSideCover, coverT, 0);
		} else {
			newWires = rebarSet;
		}
		return newWires;
	}
	
	/// <summary>
	/// Wraps each segment in a zero-size wire to reuse the wire cutting, then unwraps the pieces;
	/// covers come from the caller. As the wire path ends in PolishRebars, pieces outside
	/// rebarLengMin to rebarLengMax are dropped here too.
	/// </summary>
	public List<LineSegment> CutSegmentsByOutline (List<LineSegment> segments, SetPlane planes, double coverVertical, double coverHorizontal, double extraCover) {
		List<List<Point>> pointLists = new List<List<Point>>();
		pointLists.Add (Outline);
		List<RebarWire> wires = new List<RebarWire>();
		List<LineSegment> result = new List<LineSegment>();
		foreach (LineSegment segment in segments) {
			wires.Add (new RebarWire (new WireLine (0, 0), segment.Point1, segment.Point2));
		}
		List<RebarWire> cutWires = CutWiresByPolygons (wires, pointLists, planes, false, coverVertical, coverHorizontal, 0, 0, extraCover);
		foreach (RebarWire wire in cutWires) {
			result.Add (new LineSegment (wire.startPoint, wire.endPoint));
		}
		return result;
	}
	
	/// <summary>
	/// Like CutSegmentsByOutline but with the planner's own outline covers and no extra cover.
	/// </summary>
	public List<LineSegment> CutSegmentsWithCover (List<LineSegment> segments, SetPlane planes) {
		List<List<Point>> pointLists = new List<List<Point>>();
		pointLists.Add (Outline);
		List<RebarWire> wires = new List<RebarWire>();
		List<LineSegment> result = new List<LineSegment>();
		foreach (LineSegment segment in segments) {
			wires.Add (new RebarWire (new WireLine (0, 0), segment.Point1, segment.Point2));
		}
		List<RebarWire> cutWires = CutWiresByPolygons (wires, pointLists, planes, false, coverTopOrLeft, coverBottomOrRight, backSideCover, coverT, 0);
		foreach (RebarWire wire in cutWires) {
			result.Add (new LineSegment (wire.startPoint, wire.endPoint));
		}
		return result;
	}
	
	/// <summary>
	/// Cuts segments clear of openings and embedded contours with caller covers; the outline covers
	/// are zero because only the contours are used. sideCover reaches CutContourByVariouseCover as
	/// the cover after mostly horizontal edges, backSide as the cover after mostly vertical ones.
	/// </summary>
	public List<LineSegment> CutSegmentsByBooleans (List<LineSegment> segments, SetPlane planes, double sideCover, double backSide, double extraCover) {
		List<List<Point>> pointLists = new List<List<Point>>();
		pointLists.AddRange (openingPoints);
		pointLists.AddRange (embeddedPoints);
		List<RebarWire> wires = new List<RebarWire>();
		List<LineSegment> result = new List<LineSegment>();
		foreach (LineSegment segment in segments) {
			wires.Add (new RebarWire (new WireLine (0, 0), segment.Point1, segment.Point2));
		}
		List<RebarWire> cutWires = CutWiresByPolygons (wires, pointLists, planes, true, 0, 0, sideCover, backSide, extraCover);
		foreach (RebarWire wire in cutWires) {
			result.Add (new LineSegment (wire.startPoint, wire.endPoint));
		}
		return result;
	}
	
	/// <summary>
	/// Cuts each wire by every polygon, keeping pieces inside the shrunk outline when isOpening is
	/// false or outside the grown contours when it is true, then rebuilds wires whose section kind
	/// tells which original end each piece still has. New end points are registered on the caller's
	/// planes as well as on a local plane, and the list is finally length-filtered by PolishRebars.
	/// </summary>
	private List<RebarWire> CutWiresByPolygons (List<RebarWire> rebarSet, List<List<Point>> pointLists, SetPlane planes, bool isOpening, double coverVertical, double coverHorizontal, double openingCoverVertical, double openingCoverHorizontal, double extraCover) {
		
		//newly created collection of wires
		List<RebarWire> newWires = new List<RebarWire>();
		// Polygons and all wire ends are registered before Begin, which gets global X and Z as its
		// axes, so the two-dimensional cutting below works in the section plane.
		SetPlane localPlane = new SetPlane (model);
		localPlane.AddList (pointLists);
		foreach (RebarWire w in rebarSet) {
			localPlane.AddPoints (w.startPoint, w.endPoint);
		}
		
		localPlane.Begin (new CoordinateSystem (new Point (), new Vector (1, 0, 0), new Vector (0, 0, 1)));
		for (int i = 0; i < rebarSet.Count; i++) {
			
			List<LineSegment> section = new List<LineSegment>();
			section.Add (new LineSegment (rebarSet[i].startPoint, rebarSet[i].endPoint));
			
			// section grows while it is walked: pieces appended by AppendOpenings are reached
			// later by j and cut by every polygon again, and a piece that replaced section[j] goes
			// on to the next polygon.
			for (int j = 0; j < section.Count; j++) {
				for (int k = 0; k < pointLists.Count; k++) {
					List<Point> listOfCutting;
					if (isOpening) {
						// For contours the cover arguments cross over: openingCoverHorizontal
						// becomes the cover after mostly vertical edges and openingCoverVertical
						// the one after the rest. From CutWiresByOutline that is coverT and
						// backSideCover.
						listOfCutting = CutContourByVariouseCover (pointLists[k], openingCoverHorizontal, openingCoverVertical, isOpening, extraCover);
					} else {
						listOfCutting = CutContourByVariouseCover (pointLists[k], coverVertical, coverHorizontal, isOpening, extraCover);
					}
					
					// An empty result means the offset polygon covers the whole piece; it is
					// removed, j steps back so the next piece is not skipped, and the break leaves
					// the remaining polygons for that next piece.
					List<LineSegment> segmentsAfterCut = Geo.CutLineByPolygon2D (section[j], listOfCutting, !isOpening, false);
					if (segmentsAfterCut.Count > 0) {
						section = AppendOpenings (segmentsAfterCut, section);
					} // if nothing remains, the whole thing will be removed
					else {
						section.RemoveAt (j);
						j--;
						break;
					}
				}
			}
			
			// A wire that opening cuts leave as exactly one piece keeps its object and kind, only
			// its ends moving. Every other case builds new wires, so a wire with zero pieces is
			// dropped.
			if (section.Count != 1 || !isOpening) {
				
				// sort by start coordinate
				section.Sort (CompareByStartX);
				for (int j = 0; j < section.Count; j++) {
					Point sectionStart = new Point (section[j].Point1);
					Point sectionEnd = new Point (section[j].Point2);
					WireLine wire = new WireLine (rebarSet[i].diameter.Size, rebarSet[i].diameter.Space);
					bool isFixed = rebarSet[i].isFixed;
					// Example: a Both wire split into three pieces gives Start, Inner, End, and a
					// Start wire split in two gives Start then Inner. A single piece takes this
					// first branch, so a Both wire that stays one piece becomes Start.
					if (j == 0) {
						if (rebarSet[i].kind == RebarWire.SectionKind.Both) {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, RebarWire.SectionKind.Start, isFixed));
						} else if (rebarSet[i].kind == RebarWire.SectionKind.End) {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, RebarWire.SectionKind.Inner, isFixed));
						} else {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, rebarSet[i].kind, isFixed));
						}
					} else if (j == section.Count - 1) {
						if (rebarSet[i].kind == RebarWire.SectionKind.Both) {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, RebarWire.SectionKind.End, isFixed));
						} else if (rebarSet[i].kind == RebarWire.SectionKind.Start) {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, RebarWire.SectionKind.Inner, isFixed));
						} else {
							newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, rebarSet[i].kind, isFixed));
						}
					} else {
						newWires.Add (new RebarWire (wire, sectionStart, sectionEnd, RebarWire.SectionKind.Inner, isFixed));
					}
					localPlane.AddPoints (sectionStart, sectionEnd);
					planes.AddPoints (sectionStart, sectionEnd);
				}
			} else {
				if (isOpening && section.Count == 1) {
					rebarSet[i].startPoint = new Point (section[0].Point1);
					rebarSet[i].endPoint = new Point (section[0].Point2);
					localPlane.AddPoints (rebarSet[i].startPoint, rebarSet[i].endPoint);
					planes.AddPoints (rebarSet[i].startPoint, rebarSet[i].endPoint);
				}
				newWires.Add (rebarSet[i]);
			}
		}
		localPlane.End();
		
		newWires = PolishRebars (newWires);
		return newWires;
	}
	
	/// <summary>
	/// Merges freshly cut pieces into section and returns the same list: an equal piece is skipped,
	/// a piece lying wholly on an existing one replaces it, a piece touching one with a single end
	/// is skipped, and any other piece is appended. Example: cutting 0..1000 by an opening over
	/// 400..600 gives 0..400, which replaces the original, and 600..1000, which lies off 0..400 and
	/// is appended.
	/// </summary>
	private List<LineSegment> AppendOpenings (List<LineSegment> segmentsAfterCut, List<LineSegment> section) {
		foreach (LineSegment segment in segmentsAfterCut) {
			bool append = true;
			for (int m = 0; m < section.Count; m++) {
				if (GeometryHelper.IsSamePoint (segment.Point1, section[m].Point1) && GeometryHelper.IsSamePoint (segment.Point2, section[m].Point2)) {
					append = false;
					break;
				}
				if (Compare.ZR (Distance.PointToLineSegment (segment.Point1, section[m])) && Compare.ZR (Distance.PointToLineSegment (segment.Point2, section[m]))) {
					section.RemoveAt (m);
					section.Insert (m, segment);
					append = false;
					break;
				}
				if (Compare.ZR (Distance.PointToLineSegment (segment.Point1, section[m])) || Compare.ZR (Distance.PointToLineSegment (segment.Point2, section[m]))) {
					append = false;
					break;
				}
			}
			if (append) {
				section.Add (segment);
			}
		}
		return section;
	}
	
	/// <summary>
	/// Builds a contour parallel to contour at a per-edge cover: each edge is moved across itself,
	/// into an outline or out of an opening as OrientOffsetAxes decides, and neighbouring moved
	/// edges are intersected. Result vertex i is the corner of moved edges i and i + 1; a pair
	/// whose lines don't meet in a single point, such as parallel edges, gives no vertex, so the
	/// result can be shorter than contour.
	/// </summary>
	private List<Point> CutContourByVariouseCover (List<Point> contour, double coverVertical, double coverHorizontal, bool isOpening, double extraCover) {
		List<Point> result = new List<Point> (contour.Count);
		List<Line> offsetLines = new List<Line> ();
		double pointAlongPreviousAxis = 0;
		for (int i = 0; i < contour.Count; i++) {
			
			int nextIndex = (i + 1) % contour.Count;
			int prevIndex = 0;
			if (i - 1 < 0) {
				prevIndex = contour.Count - 1;
			} else {
				prevIndex = i - 1;
			}
			
			// The cover of edge i to i + 1 is chosen from the edge arriving at vertex i:
			// coverVertical when that edge runs more along Y than X, coverHorizontal otherwise.
			// Example: arriving from (0,0) to (1000,0) picks coverHorizontal; a 45 degree edge
			// also picks it, since ties fall to the else.
			Vector pointAlongActualAxis = new Vector (contour[i] - contour[prevIndex]);
			Vector nextAxis = new Vector (contour[nextIndex] - contour[i]);
			if (Compare.LT (Math.Abs (pointAlongActualAxis.X), Math.Abs (pointAlongActualAxis.Y))) {
				pointAlongPreviousAxis = coverVertical;
			} else {
				pointAlongPreviousAxis = coverHorizontal;
			}
			// A sloped next edge, with both X and Y non-zero, gets half of extraCover added.
			if (Compare.NZ (nextAxis.X) && Compare.NZ (nextAxis.Y)) {
				pointAlongPreviousAxis += extraCover / 2;
			}
			
			// Edge direction and its in-plane perpendicular, flipped together by OrientOffsetAxes
			// so that +Y of the frame below points to the side the edge has to move to.
			Vector central = Geo.GetVectorLineSegment (contour[nextIndex], contour[i]);
			Vector perpendicular = new Vector (central.Y, -central.X, central.Z);
			OrientOffsetAxes (contour, isOpening, 10, ref central, ref perpendicular, i, nextIndex);
			
			// Both edge ends are registered before Begin and test1, test2 after it, so the cover
			// is added to Y in a frame made of the edge and its perpendicular at vertex i,
			// shifting the edge across itself.
			SetPlane polyPlane = new SetPlane (new Model ());
			polyPlane.AddPoints (contour[i], contour[nextIndex]);
			polyPlane.Begin (new Point (contour[i]), central, perpendicular);
			Point test1 = new Point (contour[i].X, contour[i].Y + pointAlongPreviousAxis, contour[i].Z);
			Point test2 = new Point (contour[nextIndex].X, contour[nextIndex].Y + pointAlongPreviousAxis, contour[nextIndex].Z);
			polyPlane.AddPoints (test1, test2);
			polyPlane.End ();
			offsetLines.Add (new Line (test1, test2));
		}
		
		// Consecutive moved edges wrap around, so the last one is intersected with the first.
		for (int i = 0; i < offsetLines.Count; i++) {
			int nextIndex = i + 1;
			if (nextIndex >= offsetLines.Count) {
				nextIndex = 0;
			}
			LineSegment intersection = Intersection.LineToLine (offsetLines[i], offsetLines[nextIndex]);
			if (intersection != null && Geo.CompareTwoPoints3D (intersection.Point1, intersection.Point2)) {
				result.Add (new Point (intersection.Point1));
			}
		}
		return result;
	}
	
	/// <summary>
	/// Probes which side +Y of the edge frame points to: the edge is shifted by testOffset in a
	/// frame built as in CutContourByVariouseCover and the midpoint of the shifted edge is tested
	/// against contour. Axes are flipped when the probe lands inside an opening or outside an
	/// outline, so later shifts move out of openings and into outlines. Only the positive-offset
	/// branches run from here, as the caller passes 10.
	/// </summary>
	private void OrientOffsetAxes (List<Point> contour, bool isOpening, double testOffset, ref Vector central, ref Vector perpendicular, int index, int nextIndex) {
		SetPlane testPlane = new SetPlane (new Model ());
		testPlane.AddPoints (contour[index], contour[nextIndex]);
		testPlane.Begin (new Point (contour[index]), central, perpendicular);
		Point test1 = new Point (contour[index].X, contour[index].Y + testOffset, contour[index].Z);
		Point test2 = new Point (contour[nextIndex].X, contour[nextIndex].Y + testOffset, contour[nextIndex].Z);
		testPlane.AddPoints (test1, test2);
		testPlane.End ();
		Point test3 = test1 + test2;
		test3.X /= 2;
		test3.Y /= 2;
		test3.Z /= 2;
		bool testOfPoint = false;
		if (isOpening && Compare.GT (testOffset, 0)) {
			testOfPoint = Geo.IsPointInsidePolygon2D (contour, test3, false);
		} else if (isOpening && Compare.LT (testOffset, 0)) {
			testOfPoint = !Geo.IsPointInsidePolygon2D (contour, test3, false);
		} else if (!isOpening && Compare.LT (testOffset, 0)) {
			testOfPoint = Geo.IsPointInsidePolygon2D (contour, test3, false);
		} else if (!isOpening && Compare.GT (testOffset, 0)) {
			testOfPoint = !Geo.IsPointInsidePolygon2D (contour, test3, true);
		}
		
		if (testOfPoint) {
			central = central * -1;
			perpendicular = perpendicular * -1;
		}
	}
	
	/// <summary>
	/// Adds bars around every opening and then every embedded contour to rebarSet and returns that
	/// same list, grown. Bars for the openings are collected in openingBars and joined to rebarSet
	/// only after all openings, so later openings don't measure them as neighbours, while the
	/// embedded pass does. Nothing is added unless addingReg or addingBig is set; border bars
	/// follow only for the cross direction.
	/// </summary>
	public List<RebarWire> PlaceRebars (List<RebarWire> rebarSet, SetPlane planes) {
		List<double> allowedRebar = GeometryHelper.ParseNumbers (this.looseDiameter);
		double tan = Math.Tan (this.lengAngle / 180 * Math.PI);
		// actPos stays 0 here; each SetUpAroundPolygon takes the Y of the last wire it measures as
		// the Y of its new bars.
		double actPos = 0;
		List<RebarWire> openingBars = new List<RebarWire> ();
		List<RebarWire> embeddedBars = new List<RebarWire> ();
		
		if (addingBig || addingReg) {
			for (int i = 0; i < openingPoints.Count; i++) {
				openingBars = SetUpAroundPolygon (openingPoints[i], rebarSet, coverT, minDensityOpening, actPos, gridSize, planes, tan, allowedRebar, openingBars);
			}
			foreach (RebarWire w in openingBars) {
				if (!rebarSet.Contains (w)) {
					rebarSet.Add (w);
				}
			}
			for (int i = 0; i < embeddedPoints.Count; i++) {
				embeddedBars = SetUpAroundPolygon (embeddedPoints[i], rebarSet, coverT, minDensityEmbedded, actPos, gridSize, planes, tan, allowedRebar, embeddedBars);
			}
			foreach (RebarWire w in embeddedBars) {
				if (!rebarSet.Contains (w)) {
					rebarSet.Add (w);
				}
			}
			if (isCross && extraBorderBar) {
				rebarSet = AddBorderBars (rebarSet, planes);
			}
		}
		return rebarSet;
	}
	
	/// <summary>
	/// Girder version working on segments: for each opening, then each embedded contour, at least
	/// the given width wide, braced bars are added above and below into one result list. segments
	/// only supply neighbour distances, occupied heights and the Z limits; they aren't changed.
	/// </summary>
	public List<LineSegment> GetRebarSegments (List<LineSegment> segments, double actPos, bool strictSpacing, double gap, double minOpeningWidth, double minEmbeddedWidth) {
		List<LineSegment> result = new List<LineSegment> ();
		foreach (List<Point> opening in openingPoints) {
			result = AddGirderSegments (opening, segments, result, actPos, strictSpacing, gap, minOpeningWidth);
		}
		foreach (List<Point> embedded in embeddedPoints) {
			result = AddGirderSegments (embedded, segments, result, actPos, strictSpacing, gap, minEmbeddedWidth);
		}
		return result;
	}
	
	private List<LineSegment> AddGirderSegments (List<Point> polygon, List<LineSegment> segments, List<LineSegment> result, double actPos, bool strictSpacing, double gap, double minWidth) {
		List<double> occupied = new List<double> ();
		double tan = Math.Tan (this.girderAnchorAngle / 180 * Math.PI);
		double maxX, minX, topZ, bottomZ;
		double segmentsTopZ, segmentsBottomZ;
		double distanceTop, distanceBottom;
		GeometryHelper.GetPointBounds (polygon, out maxX, out minX, out topZ, out bottomZ);
		GeometryHelper.GetZRange (segments, out segmentsTopZ, out segmentsBottomZ);
		
		double width = Math.Abs (maxX - minX);
		if (!Compare.GE (width, minWidth)) {
			return result;
		}
		MeasureAroundSegments (segments, topZ, bottomZ, out distanceTop, out distanceBottom, ref actPos, ref occupied);
		CandidatePattern main = new CandidatePattern (1, 6);
		CandidatePattern side = new CandidatePattern (1, 6);
		// Above the contour, FillBars starts at topZ plus girderOpeningSideCover and steps toward
		// the nearest segment, limited by the highest segment; below, every distance is negated so
		// it walks down from bottomZ.
		List<double> coordinateX = FillBars (main, topZ, girderOpeningSideCover, segmentsTopZ, distanceTop, girderBracedSpace, occupied, gap);
		List<double> coordinateXReversed = FillBars (side, bottomZ, -girderOpeningSideCover, segmentsBottomZ, -distanceBottom, -girderBracedSpace, occupied, gap);
		coordinateX = RemoveFarCoordinates (coordinateX, topZ);
		coordinateXReversed = RemoveFarCoordinates (coordinateXReversed, bottomZ);
		// If no height survives and spacing isn't strict, the closer girderBracedMinSpacing is
		// tried once; those heights aren't filtered by distance again.
		if (coordinateX.Count == 0 && !strictSpacing) {
			coordinateX = FillBars (main, topZ, girderOpeningSideCover, segmentsTopZ, distanceTop, girderBracedMinSpacing, occupied, gap);
		}
		if (coordinateXReversed.Count == 0 && !strictSpacing) {
			coordinateXReversed = FillBars (side, bottomZ, -girderOpeningSideCover, segmentsBottomZ, -distanceBottom, -girderBracedMinSpacing, occupied, gap);
		}
		
		for (int k = 0; k < coordinateX.Count; k++) {
			// Each bar spans the contour's X range plus, at each end, girderAnchorLength and its Z
			// distance from the edge times the anchor angle's tangent. Example: 150 above topZ at
			// 45 degrees with anchor 500 adds 650 at each end.
			double actDistance = Math.Abs ((coordinateX[k] - topZ) * tan) + girderAnchorLength;
			Point allbarStart = new Point (minX - actDistance, actPos, coordinateX[k]);
			Point allbarEnd = new Point (maxX + actDistance, actPos, coordinateX[k]);
			AddPartOfSegment (result, allbarStart, allbarEnd);
		}
		for (int k = 0; k < coordinateXReversed.Count; k++) {
			double actDistance = Math.Abs ((coordinateXReversed[k] - bottomZ) * tan) + girderAnchorLength;
			Point allbarStart = new Point (minX - actDistance, actPos, coordinateXReversed[k]);
			Point allbarEnd = new Point (maxX + actDistance, actPos, coordinateXReversed[k]);
			AddPartOfSegment (result, allbarStart, allbarEnd);
		}
		return result;
	}
	
	/// <summary>
	/// For each horizontal outline edge, an existing bar close enough to its midpoint counts as the
	/// border bar, a smaller border bar being raised to borderBarDiameter; otherwise a new bar is
	/// made along the edge, offset by distanceToBorderBar and extended at both ends, then trimmed
	/// by AddPartOfRebar.
	/// </summary>
	private List<RebarWire> AddBorderBars (List<RebarWire> rebarSet, SetPlane planes) {
		for (int i = 0; i < Outline.Count; i++) {
			int nextIndex = (i + 1) % Outline.Count;
			bool isHorizontal = Compare.ZR (Outline[i].Z - Outline[nextIndex].Z);
			if (!isHorizontal) {
				continue;
			}
			
			bool found = false;
			Point middle = GeometryHelper.Midpoint (Outline[i], Outline[nextIndex]);
			foreach (RebarWire wire in rebarSet) {
				// A bar qualifies when its start Z is within distanceToBorderBar of the edge and
				// its X range holds the edge midpoint; the first such bar ends the search.
				if (Compare.LE (Math.Abs (middle.Z - wire.startPoint.Z), distanceToBorderBar) && GeometryHelper.IsWithinRange (middle.X, wire.startPoint.X, wire.endPoint.X)) {
					found = true;
					if (wire.isBorderBar && Compare.GT (borderBarDiameter, wire.diameter.Size)) {
						wire.diameter.Size = borderBarDiameter;
					}
					break;
				}
			}
			if (found) {
				continue;
			}
			
			// The bar overhangs each end of the edge by |distanceToBorderBar| plus 40 diameters;
			// with 50 and 10 that is 450. AddPartOfRebar trims it back to the inner outline.
			double extension = Math.Abs (distanceToBorderBar) + 40 * borderBarDiameter;
			Vector direction = new Vector (Outline[i] - Outline[nextIndex]);
			direction.Normalize (extension);
			Point barStart = Outline[i] + direction;
			Point barEnd = Outline[nextIndex] - direction;
			Vector shift = new Vector ();
			// direction points from the next vertex back to vertex i, so an edge walked towards
			// smaller X moves the bar up by distanceToBorderBar and one walked towards larger X
			// moves it down.
			if (Compare.GT (direction.X, 0)) {
				shift = new Vector (0, 0, 100);
			} else {
				shift = new Vector (0, 0, -100);
			}
			shift.Normalize (distanceToBorderBar);
			barStart += shift;
			barEnd += shift;
			AddPartOfRebar (rebarSet, barStart, barEnd, borderBarDiameter, planes, true);
		}
		return rebarSet;
	}
	
	/// <summary>
	/// Chooses how to make up for the bars a contour cuts. A contour taller than minDensity gets
	/// extra bars, if addingBig is set and the height reaches minOpSize. Otherwise, with a positive
	/// cut area and addingReg, density bars are tried at spacing, then neighbours are enlarged if
	/// allowed, and as a last resort density bars are placed at spacing 50. New bars go into
	/// createdBars, which is sorted by height and returned.
	/// </summary>
	private List<RebarWire> SetUpAroundPolygon (List<Point> polygon, List<RebarWire> rebarSet, double sideCover, double minDensity, double actPos, double spacing, SetPlane planes, double tan, List<double> allowedRebar, List<RebarWire> createdBars) {
		double maxX, minX, topZ, bottomZ;
		double distanceTop, distanceBottom, density;
		List<double> occupied = new List<double> ();
		GeometryHelper.GetPointBounds (polygon, out maxX, out minX, out topZ, out bottomZ);
		MeasureAroundPolygon (rebarSet, topZ, bottomZ, out distanceTop, out distanceBottom, out density, ref actPos, ref occupied);
		double height = Math.Abs (topZ - bottomZ);
		
		if (Compare.LT (minDensity, height) && addingBig) {
			if (Compare.GE (height, minOpSize)) {
				// Reassigning allowedRebar changes only this call's reference; the caller's list
				// of loose diameters is left as it is.
				allowedRebar = GeometryHelper.ParseNumbers (extraBarsDiameter);
				AddExtraBars (allowedRebar, actPos, distanceTop, distanceBottom, polygon, createdBars, occupied, rebarSet, planes);
			}
		} else if (Compare.GE (minDensity, height) && Compare.GT (density, 0) && addingReg) {
			bool placed = FillByDensity (spacing, density, allowedRebar, actPos, sideCover, tan, distanceTop, distanceBottom, polygon, createdBars, occupied, planes);
			if (compareWithExisting && !placed) {
				placed = EnlargeNeighbours (density, distanceTop, distanceBottom, allowedRebar, rebarSet, polygon);
			}
			if (!placed) {
				FillByDensity (50, density, allowedRebar, actPos, sideCover, tan, distanceTop, distanceBottom, polygon, createdBars, occupied, planes);
			}
		}
		
		createdBars.Sort (CompareByStartZ);
		return createdBars;
	}
	
	/// <summary>
	/// Sorts wires against the contour's Z range grown by coverT on each side: wires outside are
	/// neighbours, and distanceTop and distanceBottom become the least distance of any neighbour
	/// from topZ and bottomZ; wires inside are cut bars whose areas sum to density, each height
	/// once and Extra wires skipped. Example: two pieces of a 10 bar at one height either side of
	/// an opening add 78.5 once. Every non-Extra height goes to occupied; with no neighbour both
	/// distances stay double.MaxValue.
	/// </summary>
	private void MeasureAroundPolygon (List<RebarWire> rebarSet, double topZ, double bottomZ, out double distanceTop, out double distanceBottom, out double density, ref double actPos, ref List<double> occupied) {
		List<double> counted = new List<double> ();
		distanceTop = double.MaxValue;
		distanceBottom = double.MaxValue;
		density = 0;
		foreach (RebarWire wire in rebarSet) {
			if (!GeometryHelper.IsWithinRange (wire.startPoint.Z, topZ + coverT, bottomZ - coverT)) {
				if (Compare.LT (Math.Abs (wire.startPoint.Z - topZ), distanceTop)) {
					distanceTop = Math.Abs (wire.startPoint.Z - topZ);
				}
				if (Compare.LT (Math.Abs (wire.startPoint.Z - bottomZ), distanceBottom)) {
					distanceBottom = Math.Abs (wire.startPoint.Z - bottomZ);
				}
			} else if (wire.kind != RebarWire.SectionKind.Extra && !counted.Contains (wire.startPoint.Z)) {
				density = density + Math.PI * wire.diameter.Size * wire.diameter.Size / 4;
				counted.Add (wire.startPoint.Z);
			}
			if (!occupied.Contains (wire.startPoint.Z) && wire.kind != RebarWire.SectionKind.Extra) {
				occupied.Add (wire.startPoint.Z);
			}
			actPos = wire.startPoint.Y;
		}
	}
	
	/// <summary>
	/// Like MeasureAroundPolygon for segments, with the plain Z range and without density: every
	/// segment height is occupied.
	/// </summary>
	private void MeasureAroundSegments (List<LineSegment> segments, double topZ, double bottomZ, out double distanceTop, out double distanceBottom, ref double actPos, ref List<double> occupied) {
		distanceTop = double.MaxValue;
		distanceBottom = double.MaxValue;
		foreach (LineSegment segment in segments) {
			if (!GeometryHelper.IsWithinRange (segment.Point1.Z, topZ, bottomZ)) {
				if (Compare.LT (Math.Abs (segment.Point1.Z - topZ), distanceTop)) {
					distanceTop = Math.Abs (segment.Point1.Z - topZ);
				}
				if (Compare.LT (Math.Abs (segment.Point1.Z - bottomZ), distanceBottom)) {
					distanceBottom = Math.Abs (segment.Point1.Z - bottomZ);
				}
			}
			if (!occupied.Contains (segment.Point1.Z)) {
				occupied.Add (segment.Point1.Z);
			}
			actPos = segment.Point1.Y;
		}
	}
	
	/// <summary>
	/// Looks for the bars directly below and above the contour, at exactly the neighbour distances
	/// and spanning its full X width, and resizes them to the allowed pair whose added area covers
	/// density with the least area; returns false and restores the sizes when no pair does.
	/// Example: 10 below and above, density 100, sizes 12 and 16: a 16 below adds 122.5, the least
	/// sufficient option, so 16 below and 10 above are kept.
	/// </summary>
	private bool EnlargeNeighbours (double density, double distanceTop, double distanceBottom, List<double> allowedRebar, List<RebarWire> rebarSet, List<Point> polygon) {
		double maxX, minX, topZ, bottomZ;
		GeometryHelper.GetPointBounds (polygon, out maxX, out minX, out topZ, out bottomZ);
		// Zero-size placeholders stand in when no bar is found, and a zero size stays zero in
		// every option.
		RebarWire below = new RebarWire (new WireLine (0, 0), new Point (), new Point (), RebarWire.SectionKind.Inner, false);
		RebarWire above = new RebarWire (new WireLine (0, 0), new Point (), new Point (), RebarWire.SectionKind.Inner, false);
		foreach (RebarWire wire in rebarSet) {
			if (Compare.EQ (wire.startPoint.Z, bottomZ - distanceBottom) && GeometryHelper.IsWithinRange (minX, wire.startPoint.X, wire.endPoint.X) && GeometryHelper.IsWithinRange (maxX, wire.startPoint.X, wire.endPoint.X)) {
				below = wire;
			}
			if (Compare.EQ (wire.startPoint.Z, topZ + distanceTop) && GeometryHelper.IsWithinRange (minX, wire.startPoint.X, wire.endPoint.X) && GeometryHelper.IsWithinRange (maxX, wire.startPoint.X, wire.endPoint.X)) {
				above = wire;
			}
		}
		
		List<double[]> options = new List<double[]> ();
		double existingArea = 0;
		double aboveSize = 0;
		double belowSize = 0;
		if (below.diameter != null) {
			existingArea -= below.diameter.Size * below.diameter.Size * Math.PI / 4;
			belowSize = below.diameter.Size;
		}
		if (above.diameter != null) {
			existingArea -= above.diameter.Size * above.diameter.Size * Math.PI / 4;
			aboveSize = above.diameter.Size;
		}
		// Every pair of allowed sizes is tried (a zero-size placeholder stays at zero), plus each
		// below size with the above bar kept; the option with the smallest area still covering
		// the density is applied, and the original sizes are restored when none does.
		foreach (double belowOption in allowedRebar) {
			below.diameter.Size = Compare.ZR (belowSize) ? 0 : belowOption;
			above.diameter.Size = aboveSize;
			options = CollectOption (existingArea, options, density, below, above);
			foreach (double aboveOption in allowedRebar) {
				above.diameter.Size = Compare.ZR (aboveSize) ? 0 : aboveOption;
				options = CollectOption (existingArea, options, density, below, above);
			}
		}
		
		double best = double.MaxValue;
		if (options.Count == 0) {
			if (below.diameter != null) {
				below.diameter.Size = belowSize;
			}
			if (above.diameter != null) {
				above.diameter.Size = aboveSize;
			}
			return false;
		}
		// Strictly smaller wins, so among equal areas the first option collected is applied.
		foreach (double[] option in options) {
			if (Compare.LT (option[0], best)) {
				best = option[0];
				below.diameter.Size = option[1];
				above.diameter.Size = option[2];
			}
		}
		return true;
	}
	
	/// <summary>
	/// Adds the areas of the two trial sizes to area, which starts as minus the current areas, so
	/// it is the area gained; the option is kept when that gain reaches density.
	/// </summary>
	private List<double[]> CollectOption (double area, List<double[]> options, double density, RebarWire below, RebarWire above) {
		area = area + below.diameter.Size * below.diameter.Size * Math.PI / 4;
		area = area + above.diameter.Size * above.diameter.Size * Math.PI / 4;
		if (Compare.GE (area, density)) {
			options.Add (new double[] { area, below.diameter.Size, above.diameter.Size });
		}
		return options;
	}
	
	/// <summary>
	/// Places numOfExtraBars bars on each side of a tall contour with extraBarsDiameter sizes,
	/// starting next to the nearest neighbours and kept within maxExtraBarsDistance of the edge.
	/// When only some fit, a larger diameter is sought to carry the same area, failing which
	/// FitDiameters enlarges neighbouring bars; when none fit, placing restarts at
	/// maxExtraBarsDistance from the edge. Bars run past the contour by AnchorLength and are
	/// trimmed by AddPartOfRebar.
	/// </summary>
	private void AddExtraBars (List<double> cuttedBarDiameter, double actPos, double distanceTop, double distanceBottom, List<Point> polygon, List<RebarWire> createdBars, List<double> occupied, List<RebarWire> rebarSet, SetPlane planes) {
		double minDiameter = GeometryHelper.MinOfList (cuttedBarDiameter);
		double maxX, minX, topZ, bottomZ;
		double outlineMaxX, outlineMinX, outlineTopZ, outlineBottomZ;
		GeometryHelper.GetPointBounds (polygon, out maxX, out minX, out topZ, out bottomZ);
		GeometryHelper.GetPointBounds (Outline, out outlineMaxX, out outlineMinX, out outlineTopZ, out outlineBottomZ);
		CandidatePattern main = new CandidatePattern (numOfExtraBars, minDiameter);
		CandidatePattern side = new CandidatePattern (numOfExtraBars, minDiameter);
		List<double> coordinateX = FillBars (main, topZ, coverE, outlineTopZ, distanceTop, backCover, occupied, 0);
		List<double> coordinateXReversed = FillBars (side, bottomZ, -coverE, outlineBottomZ, -distanceBottom, -backCover, occupied, 0);
		coordinateX = RemoveFarCoordinates (coordinateX, topZ);
		coordinateXReversed = RemoveFarCoordinates (coordinateXReversed, bottomZ);
		
		// Example: 4 bars of 10 need 314.2; with 2 placed and diameters 10, 12, 16, 12 gives 226.2
		// and 16 gives 402.1, so 16 is chosen.
		if (coordinateX.Count < numOfExtraBars && coordinateX.Count > 0) {
			main.MinDiameter = FindCompensatingDiameter (numOfExtraBars, coordinateX.Count, minDiameter, cuttedBarDiameter);
			if (Compare.ZR (main.MinDiameter) && coordinateX.Count > 0) {
				FitDiameters (main, minDiameter, cuttedBarDiameter, coordinateX, rebarSet, topZ, minDistanceForExtraBars);
			}
		} else if (coordinateX.Count == 0) {
			coordinateX = FillBars (main, topZ, coverE, outlineTopZ, maxExtraBarsDistance, backCover, occupied, 0);
		}
		if (coordinateXReversed.Count < numOfExtraBars && coordinateXReversed.Count > 0) {
			side.MinDiameter = FindCompensatingDiameter (numOfExtraBars, coordinateXReversed.Count, minDiameter, cuttedBarDiameter);
			if (Compare.ZR (side.MinDiameter) && coordinateXReversed.Count > 0) {
				FitDiameters (side, minDiameter, cuttedBarDiameter, coordinateXReversed, rebarSet, bottomZ, -minDistanceForExtraBars);
			}
		} else if (coordinateXReversed.Count == 0) {
			coordinateXReversed = FillBars (side, bottomZ, -coverE, outlineBottomZ, -maxExtraBarsDistance, -backCover, occupied, 0);
		}
		
		for (int k = 0; k < coordinateX.Count; k++) {
			double actSize = NextDiameter (main, k);
			double actDistance = AnchorLength (actSize);
			Point allbarStart = new Point (minX - actDistance, actPos, coordinateX[k]);
			Point allbarEnd = new Point (maxX + actDistance, actPos, coordinateX[k]);
			AddPartOfRebar (createdBars, allbarStart, allbarEnd, actSize, planes, false);
		}
		for (int k = 0; k < coordinateXReversed.Count; k++) {
			double actSize = NextDiameter (side, k);
			double actDistance = AnchorLength (actSize);
			Point allbarStart = new Point (minX - actDistance, actPos, coordinateXReversed[k]);
			Point allbarEnd = new Point (maxX + actDistance, actPos, coordinateXReversed[k]);
			AddPartOfRebar (createdBars, allbarStart, allbarEnd, actSize, planes, false);
		}
	}
	
	/// <summary>
	/// Removes in place every coordinate farther than maxExtraBarsDistance from edge, stepping the
	/// index back after each removal, and returns the same list.
	/// </summary>
	private List<double> RemoveFarCoordinates (List<double> coordinates, double edge) {
		for (int i = 0; i < coordinates.Count; i++) {
			double distance = Math.Abs (edge - coordinates[i]);
			if (Compare.GT (distance, maxExtraBarsDistance)) {
				coordinates.RemoveAt (i);
				i--;
			}
		}
		return coordinates;
	}
	
	/// <summary>
	/// Sets the pattern to the largest allowed diameter and measures the area still missing against
	/// numOfExtraBars bars of minDiameter. Neighbours within range of edge, which are wires of
	/// rebarSet changed in place, are then enlarged one by one: first to the earliest listed larger
	/// size whose gain covers what is missing, else to the largest size.
	/// </summary>
	public void FitDiameters (CandidatePattern pattern, double minDiameter, List<double> allowedRebar, List<double> coordinates, List<RebarWire> rebarSet, double edge, double range) {
		pattern.MinDiameter = GeometryHelper.MaxOfArray (allowedRebar.ToArray ());
		double placedArea = GeometryHelper.CircleArea (pattern.MinDiameter) * coordinates.Count;
		double requiredArea = GeometryHelper.CircleArea (minDiameter) * numOfExtraBars;
		double missingArea = requiredArea - placedArea;
		List<RebarWire> neighbours = WiresWithinRange (rebarSet, edge, range);
		foreach (RebarWire neighbour in neighbours) {
			if (!Compare.GE (missingArea, 0)) {
				break;
			}
			double currentArea = GeometryHelper.CircleArea (neighbour.diameter.Size);
			foreach (double diameter in allowedRebar) {
				if (Compare.GT (diameter, neighbour.diameter.Size)) {
					double newArea = GeometryHelper.CircleArea (diameter);
					if (Compare.LE (missingArea, newArea - currentArea)) {
						neighbour.diameter.Size = diameter;
						missingArea -= newArea - currentArea;
						break;
					}
				}
			}
			if (Compare.GT (missingArea, 0)) {
				double maxDiameter = GeometryHelper.MaxOfArray (allowedRebar.ToArray ());
				double maxArea = GeometryHelper.CircleArea (maxDiameter);
				neighbour.diameter.Size = maxDiameter;
				missingArea -= maxArea - currentArea;
			}
		}
	}
	
	/// <summary>
	/// Both ends of a wire must lie between from and from + range for it to count.
	/// </summary>
	private List<RebarWire> WiresWithinRange (List<RebarWire> rebarSet, double from, double range) {
		List<RebarWire> result = new List<RebarWire> ();
		foreach (RebarWire wire in rebarSet) {
			if (GeometryHelper.IsWithinRange (wire.startPoint.Z, from, from + range) && GeometryHelper.IsWithinRange (wire.endPoint.Z, from, from + range)) {
				result.Add (wire);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns the first listed diameter with which placedCount bars carry at least the area of
	/// requiredCount bars of minDiameter, or 0 when none does; the list is taken in its given
	/// order, not sorted.
	/// </summary>
	private double FindCompensatingDiameter (int requiredCount, int placedCount, double minDiameter, List<double> allowedRebar) {
		double result = 0;
		double requiredArea = requiredCount * GeometryHelper.CircleArea (minDiameter);
		foreach (double diameter in allowedRebar) {
			double placedArea = placedCount * GeometryHelper.CircleArea (diameter);
			if (Compare.GE (placedArea, requiredArea)) {
				result = diameter;
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// A non-zero orientationOfBigOpening gives 100000; otherwise anchorType 0 takes
	/// GeometryHelper.ClampToLimit of the diameter, and any other type gives 0, so bars end at the
	/// contour's X range.
	/// </summary>
	private double AnchorLength (double diameter) {
		double length = 0;
		if (orientationOfBigOpening != 0) {
			length = 100000;
		} else if (anchorType == 0) {
			length = GeometryHelper.ClampToLimit (diameter);
		}
		return length;
	}
	
	/// <summary>
	/// Covers density with as many of the largest allowed bars as fit in it plus the fewest bars of
	/// one other size that make up the rest, picking the size with the least surplus; DecideSide
	/// then shares the bars between top and bottom and FillBars places them. Returns whether any
	/// bar found a place.
	/// </summary>
	private bool FillByDensity (double spacing, double density, List<double> allowedRebar, double actPos, double sideCover, double tan, double distanceTop, double distanceBottom, List<Point> polygon, List<RebarWire> createdBars, List<double> occupied, SetPlane planes) {
		double actRebar = GeometryHelper.MaxOfArray (allowedRebar.ToArray ());
		double circleOfBar = Math.PI * ((actRebar * actRebar) / 4);
		int notMoreThan = (int) (density / circleOfBar);
		double rem = density - (notMoreThan * circleOfBar);
		double maxX, minX, topZ, bottomZ;
		double outlineMaxX, outlineMinX, outlineTopZ, outlineBottomZ;
		GeometryHelper.GetPointBounds (polygon, out maxX, out minX, out topZ, out bottomZ);
		GeometryHelper.GetPointBounds (Outline, out outlineMaxX, out outlineMinX, out outlineTopZ, out outlineBottomZ);
		
		// choose the combination of diameters which is dense enough with the smallest surplus
		CandidatePattern actList = new CandidatePattern (notMoreThan, 0, 0);
		actList.MaxDiameter = actRebar;
		// Example: density 500 with sizes 10 and 12: four 12 bars give 452.4, leaving 47.6; one 10
		// bar (78.5) beats one 12 bar (113.1), so the pattern is four 12s and one 10. When the
		// largest bars cover density exactly, the loop doesn't run.
		for (int l = 0; l < allowedRebar.Count && Compare.GT (rem, 0); l++) {
			double diameterOfAnotherRebar = Math.PI * ((allowedRebar[l] * allowedRebar[l]) / 4);
			int left = (int) (rem / diameterOfAnotherRebar) + 1;
			double actLeftDensity = left * diameterOfAnotherRebar;
			if (Compare.LE (actLeftDensity, actList.Density) || Compare.ZR (actList.Density)) {
				actList = new CandidatePattern (notMoreThan, left, actLeftDensity);
				actList.MinDiameter = allowedRebar[l];
				actList.MaxDiameter = actRebar;
			}
		}
		
		CandidatePattern main, side;
		this.DecideSide (actList, out main, out side, bottomZ, outlineBottomZ, topZ, outlineTopZ);
		List<double> coordinateX = FillBars (main, topZ, sideCover, outlineTopZ, distanceTop, spacing, occupied, 0);
		List<double> coordinateXReversed = FillBars (side, bottomZ, -sideCover, outlineBottomZ, -distanceBottom, -spacing, occupied, 0);
		
		Point allbarStart = new Point ();
		Point allbarEnd = new Point ();
		for (int k = 0; k < coordinateX.Count; k++) {
			double actSize = NextDiameter (main, k);
			// Example: a 12 bar 60 above topZ at 30 degrees runs 60 × 0.577 + 480, about 515, past
			// each side of the contour.
			double actDistance = Math.Abs ((coordinateX[k] - topZ) * tan) + 40 * actSize;
			allbarStart = new Point (minX - actDistance, actPos, coordinateX[k]);
			allbarEnd = new Point (maxX + actDistance, actPos, coordinateX[k]);
			this.AddPartOfRebar (createdBars, allbarStart, allbarEnd, actSize, planes, false);
		}
		for (int k = 0; k < coordinateXReversed.Count; k++) {
			double actSize = NextDiameter (side, k);
			double actDistance = Math.Abs ((coordinateXReversed[k] - bottomZ) * tan) + 40 * actSize;
			allbarStart = new Point (minX - actDistance, actPos, coordinateXReversed[k]);
			allbarEnd = new Point (maxX + actDistance, actPos, coordinateXReversed[k]);
			this.AddPartOfRebar (createdBars, allbarStart, allbarEnd, actSize, planes, false);
		}
		
		if (coordinateXReversed.Count > 0) {
			return true;
		}
		return coordinateX.Count > 0;
	}
	
	/// <summary>
	/// Returns the spacing times the smallest factor from 2 to 50 whose size reaches 50. Example:
	/// 20 becomes 60 and 30 becomes 60; a spacing whose 50-fold stays below 50 is returned
	/// unchanged.
	/// </summary>
	private double EnlargeSpacing (double spacing) {
		for (int factor = 2; factor <= 50; factor++) {
			double enlarged = spacing * factor;
			if (Compare.GE (Math.Abs (enlarged), 50)) {
				spacing = enlarged;
				break;
			}
		}
		return spacing;
	}
	
	/// <summary>
	/// Alternates sizes, taking the larger at even indexes and the smaller at odd ones while that
	/// kind has bars left, and counts down the pattern's numbers. Example: two large and one small
	/// give large, small, large.
	/// </summary>
	private double NextDiameter (CandidatePattern pattern, int index) {
		double diameter = 0;
		if (index % 2 == 0) {
			if (pattern.MaxSizeNumber > 0) {
				diameter = pattern.MaxDiameter;
				pattern.MaxSizeNumber -= 1;
			} else {
				diameter = pattern.MinDiameter;
				pattern.MinSizeNumber -= 1;
			}
		} else {
			if (pattern.MinSizeNumber > 0) {
				diameter = pattern.MinDiameter;
				pattern.MinSizeNumber -= 1;
			} else {
				diameter = pattern.MaxDiameter;
				pattern.MaxSizeNumber -= 1;
			}
		}
		return diameter;
	}
	
	/// <summary>
	/// Finds heights for as many bars as the pattern holds. edge is the contour edge, edge + cover
	/// the nearest allowed height and edge + distance the nearest neighbour; the sign of spacing
	/// sets the direction, upward for the top side and downward for the bottom, where all values
	/// come negated. Bars first fill the gap between contour and neighbour on the neighbour's grid,
	/// then go beyond it at free heights within limit.
	/// </summary>
	private List<double> FillBars (CandidatePattern pattern, double edge, double cover, double limit, double distance, double spacing, List<double> occupied, double gap) {
		List<double> coordinates = new List<double> ();
		double start = distance + edge;
		double stop = edge + cover;
		int count = pattern.MaxSizeNumber + pattern.MinSizeNumber;
		bool firstFound = false;
		bool rowFilled = false;
		bool ascending = Compare.GT (spacing, 0);
		double freeCoordinate = -1;
		double originalSpacing = spacing;
		// Spacings below 50 are raised by EnlargeSpacing; originalSpacing still sets the grid of
		// the first bar in the gap.
		if (Compare.LT (Math.Abs (spacing), 50)) {
			spacing = EnlargeSpacing (spacing);
		}
		
		int placed = 0;
		while (placed < count) {
			double next = start + spacing;
			double afterLast = 0;
			if (coordinates.Count > 0) {
				afterLast = coordinates[coordinates.Count - 1] + spacing;
			}
			// Example: edge 1000, cover 50, distance 300, spacing 100: start 1300, stop 1050. The
			// steps go 1200 then 1100, the lowest step not below 1050, which is placed; stepping
			// up adds 1200 if free, and the next step, 1300, is the neighbour, so the gap holds
			// 1100 and 1200.
			if ((Compare.GE (start - spacing, stop) && ascending || Compare.LE (start - spacing, stop) && !ascending) && !rowFilled) {
				List<double> steps = new List<double> ();
				steps.Add (start - originalSpacing);
				while (Compare.GE (steps[steps.Count - 1] - originalSpacing, stop) && ascending || Compare.LE (steps[steps.Count - 1] - originalSpacing, stop) && !ascending) {
					steps.Add (steps[steps.Count - 1] - originalSpacing);
				}
				coordinates.Add (steps[steps.Count - 1]);
				placed++;
				// placed counts every attempt in the gap, free or not, so a blocked height uses up
				// one of the bars; the height found on the grid itself is placed without an
				// occupancy check.
				for (; (Compare.LE (coordinates[coordinates.Count - 1] + spacing, start - spacing) && ascending || Compare.GE (coordinates[coordinates.Count - 1] + spacing, start - spacing) && !ascending) && placed < count; placed++) {
					if (IsFreeCoordinate (coordinates[coordinates.Count - 1] + spacing, occupied, spacing, limit, ref freeCoordinate, gap)) {
						coordinates.Add (freeCoordinate);
					}
				}
				rowFilled = true;
				continue;
			}
			// Past the gap the first bar is sought one spacing beyond start; later bars follow one
			// spacing after the last found, and the loop ends when no free height is found.
			if (!firstFound && IsFreeCoordinate (next, occupied, spacing, limit, ref freeCoordinate, gap)) {
				firstFound = true;
				coordinates.Add (freeCoordinate);
				placed++;
				continue;
			}
			if (coordinates.Count <= 0 || !IsFreeCoordinate (afterLast, occupied, spacing, limit, ref freeCoordinate, gap)) {
				break;
			}
			coordinates.Add (freeCoordinate);
			placed++;
		}
		return coordinates;
	}
	
	/// <summary>
	/// A height is free when GeometryHelper.OverlapsAnyInterval doesn't flag it against the
	/// occupied heights with gap and its absolute value is below the limit's; otherwise it is
	/// stepped by spacing until free or past the limit. With no occupied heights nothing is free.
	/// result gets the last height tried either way.
	/// </summary>
	private bool IsFreeCoordinate (double coordinate, List<double> occupied, double spacing, double limit, ref double result, double gap) {
		bool isFree = !GeometryHelper.OverlapsAnyInterval (occupied, coordinate, gap) && occupied.Count > 0 && Compare.LT (Math.Abs (coordinate), Math.Abs (limit));
		while (!isFree && occupied.Count > 0 && Compare.LT (Math.Abs (coordinate + spacing), Math.Abs (limit))) {
			coordinate = coordinate + spacing;
			isFree = !GeometryHelper.OverlapsAnyInterval (occupied, coordinate, gap) && occupied.Count > 0 && Compare.LT (Math.Abs (coordinate), Math.Abs (limit));
		}
		result = coordinate;
		return isFree;
	}
	
	/// <summary>
	/// Shares the pattern's large bars, then its small ones, between main, which FillByDensity
	/// places above the contour, and side, placed below, each bar going to main unless main already
	/// holds more. Example: four large and one small give main two large and one small, side two
	/// large. An empty side or main then gets one bar, small if the pattern has a small size, else
	/// large.
	/// </summary>
	private void DecideSide (CandidatePattern actList, out CandidatePattern main, out CandidatePattern side, double bottomZ, double outlineBottomZ, double topZ, double outlineTopZ) {
		int mainMax = 0;
		int mainMin = 0;
		int sideMax = 0;
		int sideMin = 0;
		for (int i = 0; i < actList.MaxSizeNumber; i++) {
			if (mainMax + mainMin > sideMax + sideMin) {
				sideMax++;
			} else {
				mainMax++;
			}
		}
		for (int i = 0; i < actList.MinSizeNumber; i++) {
			if (mainMax + mainMin > sideMax + sideMin) {
				sideMin++;
			} else {
				mainMin++;
			}
		}
		main = new CandidatePattern (mainMax, mainMin, actList.Density);
		main.MaxDiameter = actList.MaxDiameter;
		main.MinDiameter = actList.MinDiameter;
		side = new CandidatePattern (sideMax, sideMin, actList.Density);
		side.MaxDiameter = actList.MaxDiameter;
		side.MinDiameter = actList.MinDiameter;
		if (sideMax + sideMin == 0) {
			if (Compare.NZ (actList.MinDiameter)) {
				side.MinSizeNumber = 1;
				side.MinDiameter = actList.MinDiameter;
			} else {
				side.MaxSizeNumber = 1;
				side.MaxDiameter = actList.MaxDiameter;
			}
		}
		if (mainMax + mainMin == 0) {
			if (Compare.NZ (actList.MinDiameter)) {
				main.MinSizeNumber = 1;
				main.MinDiameter = actList.MinDiameter;
			} else {
				main.MaxSizeNumber = 1;
				main.MaxDiameter = actList.MaxDiameter;
			}
		}
		// a polygon touching the outline gets all bars on its free side
		if (Compare.LE (bottomZ, outlineBottomZ)) {
			main = actList;
			side = new CandidatePattern (0, 0, 0);
		}
		// When a contour reaches both the outline's bottom and top, this second test wins and
		// every bar goes to side.
		if (Compare.GE (topZ, outlineTopZ)) {
			side = actList;
			main = new CandidatePattern (0, 0, 0);
		}
	}
	
	/// <summary>
	/// Trims a new bar to the outline shrunk by the outline covers and merges each piece into a bar
	/// of createdWires at the same height when their ends lie within gapOverlaps, keeping the
	/// larger diameter; other pieces become new Extra wires. These are then cut clear of openings
	/// and embedded contours, and only the piece through the bar's middle is kept, so a new bar
	/// whose middle falls into a contour is dropped.
	/// </summary>
	private void AddPartOfRebar (List<RebarWire> createdWires, Point allbarStart, Point allbarEnd, double actSize, SetPlane planes, bool isBorderBar) {
		Point middle = GeometryHelper.Midpoint (allbarStart, allbarEnd);
		LineSegment bar = new LineSegment (allbarStart, allbarEnd);
		SetPlane localPlane = new SetPlane (model);
		localPlane.AddList (Outline);
		localPlane.Begin (GeometryHelper.CreateCoordinateSystem (Outline));
		List<Point> innerOutline = CutContourByVariouseCover (Outline, coverTopOrLeft, coverBottomOrRight, false, 0);
		localPlane.AddList (innerOutline);
		localPlane.End ();
		List<LineSegment> pieces = CutLineByContour (bar, innerOutline, true);
		List<RebarWire> newWires = new List<RebarWire> ();
		if (pieces.Count > 0) {
			for (int i = 0; i < pieces.Count; i++) {
				bool merged = false;
				foreach (RebarWire wire in createdWires) {
					// Only bars at the same start and end heights are compared. A piece starting
					// near the bar and reaching past its end extends the end, one ending near it
					// and reaching before its start extends the start, and a piece inside the
					// bar's X range is absorbed; merged extensions aren't cut by the contours
					// afterwards.
					if (Compare.EQ (wire.startPoint.Z, pieces[i].Point1.Z) && Compare.EQ (wire.endPoint.Z, pieces[i].Point2.Z)) {
						LineSegment existing = new LineSegment (wire.startPoint, wire.endPoint);
						if (Compare.LE (Distance.PointToLineSegment (pieces[i].Point1, existing), gapOverlaps) && Compare.GT (pieces[i].Point2.X, wire.endPoint.X)) {
							wire.diameter.Size = Compare.GE (wire.diameter.Size, actSize) ? wire.diameter.Size : actSize;
							wire.endPoint = pieces[i].Point2;
							planes.AddPoints (pieces[i].Point2);
							merged = true;
						}
						if (Compare.LE (Distance.PointToLineSegment (pieces[i].Point2, existing), gapOverlaps) && Compare.LT (pieces[i].Point1.X, wire.startPoint.X)) {
							wire.diameter.Size = Compare.GE (wire.diameter.Size, actSize) ? wire.diameter.Size : actSize;
							wire.startPoint = pieces[i].Point1;
							planes.AddPoints (pieces[i].Point1);
							merged = true;
						}
						if (GeometryHelper.IsWithinRange (pieces[i].Point1.X, wire.startPoint.X, wire.endPoint.X) && GeometryHelper.IsWithinRange (pieces[i].Point2.X, wire.startPoint.X, wire.endPoint.X)) {
							merged = true;
							break;
						}
					}
				}
				if (!merged) {
					WireLine wireLine = new WireLine (actSize, 0);
					newWires.Add (new RebarWire (wireLine, pieces[i].Point1, pieces[i].Point2, RebarWire.SectionKind.Extra, false, true, isBorderBar));
				}
			}
			newWires = CutWiresByPolygons (newWires, openingPoints, planes, true, coverTopOrLeft, coverBottomOrRight, backSideCover, coverT, 0);
			newWires = CutWiresByPolygons (newWires, embeddedPoints, planes, true, coverTopOrLeft, coverBottomOrRight, backSideCover, coverT, 0);
			// keep only the piece going through the middle of the bar
			for (int i = 0; i < newWires.Count; i++) {
				LineSegment piece = new LineSegment (newWires[i].startPoint, newWires[i].endPoint);
				if (Compare.GE (Distance.PointToLineSegment (middle, piece), 1)) {
					newWires.RemoveAt (i);
					i--;
				}
			}
		}
		createdWires.AddRange (newWires);
	}
	
	/// <summary>
	/// Segment version of AddPartOfRebar: trims to the shrunk outline and merges into segments of
	/// createdSegments at the same height by moving their end points, but doesn't cut by openings
	/// or embedded contours and registers nothing on a caller plane.
	/// </summary>
	private void AddPartOfSegment (List<LineSegment> createdSegments, Point allbarStart, Point allbarEnd) {
		Point middle = GeometryHelper.Midpoint (allbarStart, allbarEnd);
		LineSegment bar = new LineSegment (allbarStart, allbarEnd);
		SetPlane localPlane = new SetPlane (model);
		localPlane.AddList (Outline);
		localPlane.Begin (GeometryHelper.CreateCoordinateSystem (Outline));
		List<Point> innerOutline = CutContourByVariouseCover (Outline, coverTopOrLeft, coverBottomOrRight, false, 0);
		localPlane.AddList (innerOutline);
		localPlane.End ();
		List<LineSegment> pieces = CutLineByContour (bar, innerOutline, true);
		List<LineSegment> newSegments = new List<LineSegment> ();
		if (pieces.Count > 0) {
			for (int i = 0; i < pieces.Count; i++) {
				bool merged = false;
				foreach (LineSegment segment in createdSegments) {
					if (Compare.EQ (segment.Point1.Z, pieces[i].Point1.Z) && Compare.EQ (segment.Point2.Z, pieces[i].Point2.Z)) {
						if (Compare.LE (Distance.PointToLineSegment (pieces[i].Point1, segment), gapOverlaps) && Compare.GT (pieces[i].Point2.X, segment.Point2.X)) {
							segment.Point2 = pieces[i].Point2;
							merged = true;
						}
						if (Compare.LE (Distance.PointToLineSegment (pieces[i].Point2, segment), gapOverlaps) && Compare.LT (pieces[i].Point1.X, segment.Point1.X)) {
							segment.Point1 = pieces[i].Point1;
							merged = true;
						}
						if (GeometryHelper.IsWithinRange (pieces[i].Point1.X, segment.Point1.X, segment.Point2.X) && GeometryHelper.IsWithinRange (pieces[i].Point2.X, segment.Point1.X, segment.Point2.X)) {
							merged = true;
							break;
						}
					}
				}
				if (!merged) {
					newSegments.Add (pieces[i]);
				}
			}
			// keep only the piece going through the middle of the bar
			for (int i = 0; i < newSegments.Count; i++) {
				LineSegment piece = new LineSegment (newSegments[i].Point1, newSegments[i].Point2);
				if (Compare.GE (Distance.PointToLineSegment (middle, piece), 1)) {
					newSegments.RemoveAt (i);
					i--;
				}
			}
		}
		createdSegments.AddRange (newSegments);
	}
	
	/// <summary>
	/// Cuts line by contour in the contour's own plane, keeping the pieces inside when inside is
	/// set; the line, the contour and the resulting pieces are all registered on the plane around
	/// the cut.
	/// </summary>
	private List<LineSegment> CutLineByContour (LineSegment line, List<Point> contour, bool inside) {
		SetPlane plane = new SetPlane (model);
		plane.AddPoints (line.Point1, line.Point2);
		plane.AddList (contour);
		plane.Begin (GeometryHelper.CreateCoordinateSystem (contour));
		List<LineSegment> result = Geo.CutLineByPolygon2D (line, contour, inside, false);
		plane.AddLineSegment (result.ToArray ());
		plane.End ();
		return result;
	}
	
	/// <summary>
	/// Both contours are registered before Begin, so the inside test runs in the host contour's own
	/// frame; the search stops at the first vertex found inside.
	/// </summary>
	private bool CheckIfPointsOverlap (List<Point> hostPoints, List<Point> embeddedContour) {
		bool overlaps = false;
		SetPlane plane = new SetPlane (model);
		plane.AddList (hostPoints);
		plane.AddList (embeddedContour);
		plane.Begin (GeometryHelper.CreateCoordinateSystem (hostPoints));
		foreach (Point point in embeddedContour) {
			if (Geo.IsPointInsidePolygon2D (hostPoints, point, true)) {
				overlaps = true;
				break;
			}
		}
		plane.End ();
		return overlaps;
	}
	
	/// <summary>
	/// Removes, from the list itself, every wire whose length lies outside rebarLengMin to
	/// rebarLengMax; the removals are collected first because a list can't be changed while it is
	/// enumerated.
	/// </summary>
	private List<RebarWire> PolishRebars (List<RebarWire> rebarSet) {
		List<RebarWire> outOfRange = new List<RebarWire> ();
		foreach (RebarWire wire in rebarSet) {
			double length = Distance.PointToPoint (wire.startPoint, wire.endPoint);
			if (Compare.GT (length, rebarLengMax) || Compare.LT (length, rebarLengMin)) {
				outOfRange.Add (wire);
			}
		}
		foreach (RebarWire wire in outOfRange) {
			rebarSet.Remove (wire);
		}
		return rebarSet;
	}
	
	/// <summary>
	/// Comparisons for List.Sort: segments by start X, wires by start Z, both ascending.
	/// </summary>
	private static int CompareByStartX (LineSegment first, LineSegment second) {
		return first.Point1.X.CompareTo (second.Point1.X);
	}
	
	private static int CompareByStartZ (RebarWire first, RebarWire second) {
		return first.startPoint.Z.CompareTo (second.startPoint.Z);
	}
}
