/*
 * Builds stepped stair tread plates in a Tekla model from one picked contour plate, two picked
 * elevation points and a series of picked tread lines. DefineInput collects these inputs, Run asks
 * the Security object for permission, and RunPermitted does the geometry. RunPermitted cuts the
 * plate with a horizontal plane to get its outline, finds where each tread line crosses the plate,
 * gives every tread a height and builds offset side polylines. PieceBuilder then turns each pair
 * of neighbouring treads into a new contour plate, with optional anti-slip beams, welds and
 * assemblies, and passes the plates to ContourPlateCutter and ChamferPlanner. The helpers share
 * many instance fields, above all the fixed outline _viewSeg, the consumable copy _viewSegCopy and
 * the vertex pool _ptsInterseSave, so the order of calls in RunPermitted matters; nearly every
 * geometric test treats distances under 2 as a match.
 */
namespace DalmeLia
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using Tekla.Structures;
	using Tekla.Structures.Catalogs;
	using Tekla.Structures.Geometry3d;
	using Tekla.Structures.Model;
	using Tekla.Structures.Model.UI;
	using Tekla.Structures.Plugins;
	using pelnovel;

	/// <summary>
	/// Registers the plugin under its name and links it to the MainForm dialog; the
	/// geometry-dependent setting asks Tekla to rerun the plugin when its input objects change
	/// shape.
	/// </summary>
	[Plugin("DalmeLia")]
	[PluginUserInterface("DalmeLia.MainForm")]
	[InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
	public class DalmeLia : PluginBase
	{
		/// <summary>
		/// Records whether depth offsets are taken below (Lower) or above (Upper) a segment in
		/// OffsetByDepth's local frame; the choice is made on the first OffsetByDepth call and
		/// reused through _sideDefined.
		/// </summary>
		private enum StairSide
		{
			Lower = 0,
			Upper = 1
		}

		private Tekla.Structures.Model.Model Model
		{
			get { return _Model; }
			set { _Model = value; }
		}

		private PluginData LData
		{
			get { return _Data; }
			set { _Data = value; }
		}

		private Tekla.Structures.Model.Model _Model;
		private PluginData _Data;

		// User values.
		#region User values

		private const double CONSTANT_ANTI_SLIPPER_DISTANCE = 2; // Constant.
		/// <summary>
		/// Amount Copy moves each end of a single-segment side list along that segment's own
		/// direction.
		/// </summary>
		private const double CONSTANT_ANTI_SLIPPER_OFFSET = 0.24; // Constant.
		/// <summary>
		/// Starting DZ2 depth given to right-hand corner contour points in PieceBuilder, before
		/// SetChamferHeight may replace it.
		/// </summary>
		private const double CONSTANT_ANTI_SLIPPER_CUT = -50; // Constant.

		/// <summary>
		/// First two picked points; their Z values, or the typed levels, set the bottom and top
		/// elevations of the stair.
		/// </summary>
		Point GlobalStart;
		Point GlobalEnd;

		/// <summary>
		/// XY end points of the outline edge that the first tread line lies on, found in
		/// RunPermitted; PieceBuilder and DefTreadPoints use this edge as the reference front edge,
		/// and both stay at the origin if no edge matched.
		/// </summary>
		Point GlobalStartSnd = new Point();
		Point GlobalEndSnd = new Point();

		/// <summary>
		/// Cross-section width of a trial anti-slip beam, measured once in CreateAntiSliper and
		/// reused to place the second edge of every later beam.
		/// </summary>
		private double _antiSlipperOffsetXStart;
		/// <summary>
		/// Running elevation of the tread being built in PieceBuilder; it is reset to start level
		/// plus bottom offset and then raised by one step per plate.
		/// </summary>
		private double _treadZ;
		/// <summary>
		/// Number of picked tread lines minus two; the divisor used to spread the total rise into
		/// equal steps.
		/// </summary>
		private double _treadCount;
		private double _stepHeight;

		/// <summary>
		/// Bottom and top elevations of the stair, expressed in the current work plane's
		/// coordinates.
		/// </summary>
		private double _GlobalStartZ;
		private double _GlobalEndZ;

		/// <summary>
		/// Dialog values copied from PluginData in RunPermitted; a value left at Constants.DEF
		/// keeps the field's default of zero.
		/// </summary>
		private double _topBoxValue;
		private double _bottomBoxValue;
		private double _spiralDistanceBoxValue;
		private double _stepLevelBoxValue;
		private double _firstStepBoxValue;
		private double _lastStepBoxValue;
		private double _depthBoxValue;
		private double _bottomOffsetBoxValue;
		private double _topOffsetBoxValue;
		private int _bottomComboBoxIndex;
		private int _topComboBoxIndex;

		/// <summary>
		/// One two-point ArrayList per picked tread line, in picking order.
		/// </summary>
		private ArrayList _lines = new ArrayList();
		/// <summary>
		/// Closed outline of the plate's horizontal section as XY segments; segment i joins vertex
		/// i to i+1 and the last joins back to vertex 0. This list is never edited after it is
		/// built, so its indices stay stable.
		/// </summary>
		private ArrayList _viewSeg = new ArrayList();
		/// <summary>
		/// Working copy of the outline; edges are removed as they are claimed, so its indices
		/// shift, and it is rebuilt from the outline vertices before the treads are oriented.
		/// </summary>
		private ArrayList _viewSegCopy = new ArrayList();
		private ArrayList _intersecLine = new ArrayList();
		/// <summary>
		/// Pool of outline vertices that have not yet been used; RunPermitted removes the front
		/// edge's end points and DefTreadPoints removes the corners it assigns.
		/// </summary>
		private ArrayList _ptsInterseSave = new ArrayList();
		/// <summary>
		/// Offset side polylines per tread pair (Left from end 0 of each tread, Right from end 1);
		/// Up and Down hold the corner points OutputSort inserted into the Left and Right lists.
		/// </summary>
		private ArrayList _polyNewLeft = new ArrayList();
		private ArrayList _polyNewRight = new ArrayList();
		private ArrayList _polyNewUp = new ArrayList();
		private ArrayList _polyNewDown = new ArrayList();

		/// <summary>
		/// Shared with OffsetByDepth by ref: once _sideDefined is true, every later offset uses the
		/// same _side.
		/// </summary>
		private bool _sideDefined;
		/// <summary>
		/// True until DefTreadPoints has handled its first corner, so only the first corner of a
		/// side uses the front-edge search; AddDistanceOffset sets it back to true for each side.
		/// </summary>
		private bool _firstRunnerTester = true;
		private StairSide _side;
		private Assembly _assembly = new Assembly();
		private Weld _weld = new Weld();
		private ContourPlate _contourPlate;
		private MaterialItem _bottomItem;
		private MaterialItem _antiSlipperMaterialItem;
		/// <summary>
		/// Smallest distance from a tread point to an outline edge seen by DefTreadPoints; it
		/// starts at MaxValue and only ever shrinks.
		/// </summary>
		private double _treadLength = Double.MaxValue;
		/// <summary>
		/// Plane that stays active for the whole of RunPermitted; it is ended in the finally block
		/// whether the build succeeds or throws.
		/// </summary>
		private SetPlane _setPlane;

		#endregion

		public DalmeLia(PluginData data)
		{
			// Opens the connection to the running model and keeps the dialog data for RunPermitted
			// and the helpers.
			Model = new Tekla.Structures.Model.Model();
			LData = data;
		}

		// Define input: pick the plate, two points and the tread lines.
		public override List<InputDefinition> DefineInput()
		{
			// Picks are made in a fixed order: the plate, then two points, then any number of
			// lines. The point list is laid out as start point, end point, then two points per
			// line, and RunPermitted reads it back in that layout.
			List<InputDefinition> inputSolid = new List<InputDefinition>();

			Picker picker = new Picker();
			ArrayList points = new ArrayList();
			ContourPlate plate = new ContourPlate();

			// The prompt text comes from the string table through PrivoRix; the returned object is
			// cast to ContourPlate, so picking any other kind of object gives null here.
			PrivoRix loc = new PrivoRix(StringTableLoader.GetString(38124));
			plate = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT,
				loc.GetText(StringTableLoader.GetString(48264))) as ContourPlate;

			ArrayList pickedPoints = picker.PickPoints(Picker.PickPointEnum.PICK_TWO_POINTS);
			points.Add(pickedPoints[0] as Point);
			points.Add(pickedPoints[1] as Point);

			try
			{
				// Keeps picking lines until the picker throws ApplicationException, which is how
				// the user ends the picking; that exception is caught below and the points
				// gathered so far are kept.
				while (true)
				{
					ArrayList line = picker.PickLine();
					// A two-element result with two Points is taken as it stands; a three-element
					// result uses its second and third elements, so its first element is skipped.
					if (line.Count == 2 &&
						line[0] is Point && line[1] is Point)
					{
						points.Add(line[0]);
						points.Add(line[1]);
					}
					if (line.Count != 3) continue;
					if (!(line[1] is Point)) continue;
					if (!(line[2] is Point)) continue;

					points.Add(line[1]);
					points.Add(line[2]);
				}
			}
			catch (System.ApplicationException)
			{
			}

			// Input[0] holds the plate's identifier and Input[1] the flat point list; RunPermitted
			// depends on this order.
			inputSolid.Add(new InputDefinition(plate.Identifier));
			inputSolid.Add(new InputDefinition(points));
			return inputSolid;
		}

		// Main application method.
		public override bool Run(List<InputDefinition> Input)
		{
			// Asks the Security object for permission using two string-table values and runs the
			// build only when it is granted. Any exception is swallowed, so the method returns
			// true whether or not anything was built.
			bool permission = false;

			try
			{
				Security security = Security.GetInstance();
				security.SecretProgramNameString = StringTableLoader.GetString(48306);
				security.SecretVersionNumberString = StringTableLoader.GetString(40772);
				permission = security.ObtainPermission();

				if (permission)
					RunPermitted(Input);
			}
			catch (Exception)
			{
			}
			return true;
		}

		// The work Run does on permission (moved out of Run behind the licence check; the finally that ends
		// the plane stays with it).
		public void RunPermitted(List<InputDefinition> Input)
		{
			// Runs the whole build. It reads the dialog values, works out the start and end
			// elevations, builds the plate outline, finds and raises the treads, builds the side
			// offsets and ends by calling PieceBuilder. The finally block ends _setPlane even when
			// a step throws, which is why _setPlane is the first thing assigned.
			try
			{
				{
					_setPlane = new SetPlane(Model);

					// Constants.DEF marks an unset combo index; the field then keeps its default
					// of 0 and 0 is written back into LData, so later reads of LData see the first
					// option.
					if (LData.bottomComboBoxIndex != Constants.DEF)
						_bottomComboBoxIndex = LData.bottomComboBoxIndex;
					else
						LData.bottomComboBoxIndex = 0;

					if (LData.topComboBoxIndex != Constants.DEF)
						_topComboBoxIndex = LData.topComboBoxIndex;
					else
						LData.topComboBoxIndex = 0;

					// These two are copied without the DEF check, unlike the values below, which
					// are taken only when set.
					_bottomBoxValue = LData.bottomBoxValue;
					_topBoxValue = LData.topBoxValue;

					if (LData.bottomOffsetBoxValue != Constants.DEF)
						_bottomOffsetBoxValue = LData.bottomOffsetBoxValue;
					if (LData.topOffsetBoxValue != Constants.DEF)
						_topOffsetBoxValue = LData.topOffsetBoxValue;
					if (LData.topBoxValue != Constants.DEF)
						_spiralDistanceBoxValue = LData.topBoxValue;
					if (LData.stepLevelBoxValue != Constants.DEF)
						_stepLevelBoxValue = LData.stepLevelBoxValue;
					if (LData.firstStepBoxValue != Constants.DEF)
						_firstStepBoxValue = LData.firstStepBoxValue;
					if (LData.lastStepBoxValue != Constants.DEF)
						_lastStepBoxValue = LData.lastStepBoxValue;
					if (LData.depthBoxValue != Constants.DEF)
						_depthBoxValue = LData.depthBoxValue;

					// The plate and anti-slip materials are looked up here so GetPartPrefix and
					// GetPartStartNumber can read their material type.
					_bottomItem = new MaterialItem();
					_antiSlipperMaterialItem = new MaterialItem();

					if (LData.materialBoxString != Constants.DEF_STR)
						_bottomItem.Select(LData.materialBoxString);
					else
						_bottomItem.Select(StringTableLoader.GetString(38836));

					if (LData.antiSMatBoxValue != Constants.DEF_STR)
						_antiSlipperMaterialItem.Select(LData.antiSMatBoxValue);
					else
						_antiSlipperMaterialItem.Select(StringTableLoader.GetString(48333));

					_contourPlate = Model.SelectModelObject(Input[0].GetInput() as Identifier) as ContourPlate;
					GlobalStart = (Input[1].GetInput() as ArrayList)[0] as Point;
					GlobalEnd = (Input[1].GetInput() as ArrayList)[1] as Point;

					// zOffset is the gap between a picked point's Z in the current work plane and
					// its Z after transforming it to global. Adding it turns a typed level into
					// work-plane terms; for example, with the work plane 1000 higher than global,
					// the offset is -1000 and a typed level of 3000 becomes 2000.
					TransformationPlane transformationPlane = Model.GetWorkPlaneHandler().
						GetCurrentTransformationPlane();
					Point localStart = transformationPlane.TransformationMatrixToGlobal.Transform(GlobalStart);
					Point localEnd = transformationPlane.TransformationMatrixToGlobal.Transform(GlobalEnd);

					double zOffset1 = GlobalStart.Z - localStart.Z;
					double zOffset2 = GlobalEnd.Z - localEnd.Z;

					// Option 0 takes the picked start point's Z and option 1 the typed bottom
					// level; any other index leaves _GlobalStartZ at 0.
					switch (_bottomComboBoxIndex)
					{
						case 0:
							_GlobalStartZ = GlobalStart.Z;
							break;
						case 1:
							_GlobalStartZ = _bottomBoxValue + zOffset1;
							break;
					}

					ArrayList points = Input[1].GetInput() as ArrayList;

					// Pairs the points from index 2 onwards into tread lines; an odd trailing
					// point is skipped by the Count - 1 bound.
					for (int index1 = 2; index1 < points.Count - 1; index1 += 2)
					{
						ArrayList line = new ArrayList();
						line.Add(points[index1] as Point);
						line.Add(points[index1 + 1] as Point);
						_lines.Add(line);
					}

					// Top elevation: 0 uses the picked end point, 1 the typed top level, 2 start
					// plus the spiral distance, and 3 is derived from the step level and the
					// number of tread lines.
					switch (_topComboBoxIndex)
					{
						case 0:
							_GlobalEndZ = GlobalEnd.Z;
							break;
						case 1:
							_GlobalEndZ = _topBoxValue + zOffset2;
							break;
						case 2:
							_GlobalEndZ = _GlobalStartZ + _spiralDistanceBoxValue;
							break;
						case 3:
							_GlobalEndZ = _GlobalStartZ + (_stepLevelBoxValue * _lines.Count - 1);
							break;
					}

					// Local system at the plate's first contour point with the plate's own X and Y
					// axes; it becomes the frame for the rest of the run.
					CoordinateSystem CoisysLineStart = new CoordinateSystem();
					CoisysLineStart.Origin = _contourPlate.Contour.ContourPoints[0] as Point;
					CoisysLineStart.AxisX = _contourPlate.GetCoordinateSystem().AxisX;
					CoisysLineStart.AxisY = _contourPlate.GetCoordinateSystem().AxisY;

					// While the plate's system is active, the two picked points are compared; if
					// the end lies below the start there, the X axis is reversed so the stair runs
					// in the other direction.
					SetPlane halfPlane = new SetPlane(Model);
					halfPlane.AddPoints(GlobalStart, GlobalEnd);
					halfPlane.Begin(_contourPlate.GetCoordinateSystem());

					if (GlobalEnd.Z < GlobalStart.Z)
						CoisysLineStart.AxisX = new Vector(-CoisysLineStart.AxisX.X, -CoisysLineStart.AxisX.Y, -CoisysLineStart.AxisX.Z);

					halfPlane.End();

					// From here on the picked points and tread lines are handled in
					// CoisysLineStart, until the finally block ends the plane.
					_setPlane.AddPoints(GlobalStart, GlobalEnd);
					_setPlane.AddArrayList(_lines);
					_setPlane.Begin(CoisysLineStart);

					ArrayList polyRaw = GetTreadLines(_lines);
					ArrayList ptsInterse = new ArrayList();

					// Cuts the plate with the local XY plane through the origin (the three points
					// span it) and keeps the first loop of section points.
					pelnovel.Intersect.PlaneSolidIntersect intersec = new pelnovel.Intersect.PlaneSolidIntersect(Model);
					Point POrigin1 = new Point(0, 0, 0);
					Point POrigin2 = new Point(100, 0, 0);
					Point POrigin3 = new Point(0, 100, 0);

					ArrayList intersection = intersec.PlaneIntersect(_contourPlate, POrigin1, POrigin2,
						POrigin3, Solid.SolidCreationTypeEnum.PLANECUTTED);

					if ((intersection[0] as ArrayList).Count > 0)
					{
						ptsInterse.AddRange(intersection[0] as ArrayList);
					}

					// Flattens every section point onto one level, minus the absolute value of the
					// plate's lowest Z, so that the later XY tests work on a single plane.
					double zHigh = -Math.Abs(_contourPlate.GetSolid().MinimumPoint.Z);

					for (int i = 0; i < ptsInterse.Count; i++)
					{
						(ptsInterse[i] as Point).Z = zHigh;
					}

					// Drops collinear vertices: a vertex is kept only if it lies 2 or more from
					// the segment joining its neighbours. For A(0,0), B(50,0), C(100,0), B is 0
					// from AC and is dropped. The last vertex uses the first kept vertex as its
					// neighbour when there is one.
					ArrayList sortInterse = new ArrayList();

					for (int i = 0; i < ptsInterse.Count; i++)
					{
						LineSegment testLine1 = new LineSegment();

						if (i == 0)
						{
							testLine1 = new LineSegment(ptsInterse[i + 1] as Point, ptsInterse[ptsInterse.Count - 1] as Point);
						}
						else if (i == ptsInterse.Count - 1)
						{
							if (sortInterse.Count > 0)
							{
								testLine1 = new LineSegment(sortInterse[0] as Point, ptsInterse[ptsInterse.Count - 2] as Point);
							}
							else
							{
								testLine1 = new LineSegment(ptsInterse[0] as Point, ptsInterse[ptsInterse.Count - 2] as Point);
							}
						}
						else
						{
							testLine1 = new LineSegment(ptsInterse[i + 1] as Point, ptsInterse[i - 1] as Point);
						}

						if (!Compare.LT(Distance.PointToLineSegment(ptsInterse[i] as Point, testLine1), 2))
						{
							sortInterse.Add(ptsInterse[i] as Point);
						}
					}

					_ptsInterseSave.AddRange(sortInterse);
					_intersecLine.AddRange(sortInterse);

					// Builds the closed XY outline; segment count equals vertex count because the
					// last segment joins back to the first vertex.
					for (int i = 0; i < sortInterse.Count; i++)
					{
						if (i < sortInterse.Count - 1)
						{
							_viewSeg.Add(new LineSegment
								(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
								new Point((sortInterse[i + 1] as Point).X, (sortInterse[i + 1] as Point).Y)));
						}
						else
						{
							_viewSeg.Add(new LineSegment
								(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
								new Point((sortInterse[0] as Point).X, (sortInterse[0] as Point).Y)));
						}
					}

					for (int i = 0; i < sortInterse.Count; i++)
					{
						if (i < sortInterse.Count - 1)
						{
							_viewSegCopy.Add(new LineSegment
								(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
								new Point((sortInterse[i + 1] as Point).X, (sortInterse[i + 1] as Point).Y)));
						}
						else
						{
							_viewSegCopy.Add(new LineSegment
								(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
								new Point((sortInterse[0] as Point).X, (sortInterse[0] as Point).Y)));
						}
					}

					// When both ends of the first tread line lie on the outline, this block finds
					// the single outline edge the line runs along, removes it from _viewSegCopy
					// and from the vertex pool, and records its ends as the front edge. Indices
					// taken from _viewSegCopy are valid in _viewSeg here because no edge has been
					// removed yet.
					if (CheckForPointInsidePlate((polyRaw[0] as ArrayList)[0] as Point) >= 0 && CheckForPointInsidePlate((polyRaw[0] as ArrayList)[1] as Point) >= 0)
					{
						LineSegment snglSegment = new LineSegment();
						Point p1 = (polyRaw[0] as ArrayList)[0] as Point;
						Point p2 = (polyRaw[0] as ArrayList)[1] as Point;

						LineSegment segTest1 = _viewSeg[CheckForPointInsidePlate(p1)] as LineSegment;
						LineSegment segTest2 = _viewSeg[CheckForPointInsidePlate(p2)] as LineSegment;

						// flag1 stays true until an edge is chosen. The first try is an edge that
						// holds both ends; the next is the only edge touching both; with two
						// candidates, the one with the smaller summed distance from the two ends
						// wins.
						bool flag1 = true;
						if (Compare.LT(Distance.PointToLineSegment(new Point(p1.X, p1.Y), segTest1), 2) &&
							Compare.LT(Distance.PointToLineSegment(new Point(p2.X, p2.Y), segTest1), 2))
						{
							snglSegment = segTest1;
							flag1 = false;
						}

						if (Compare.LT(Distance.PointToLineSegment(new Point(p1.X, p1.Y), segTest2), 2) &&
							Compare.LT(Distance.PointToLineSegment(new Point(p2.X, p2.Y), segTest2), 2))
						{
							snglSegment = segTest2;
							flag1 = false;
						}

						if (flag1)
						{
							if (SegmentInPoint(segTest1, segTest2).Count == 1)
							{
								snglSegment = _viewSeg[(int)(SegmentInPoint(segTest1, segTest2))[0]] as LineSegment;
								flag1 = false;
							}
							if (SegmentInPoint(segTest1, segTest2).Count == 2)
							{
								ArrayList interval = SegmentInPoint(segTest1, segTest2);

								if (Distance.PointToLineSegment(p1, _viewSeg[(int)interval[0]] as LineSegment) +
									Distance.PointToLineSegment(p2, _viewSeg[(int)interval[0]] as LineSegment) <
									Distance.PointToLineSegment(p1, _viewSeg[(int)interval[1]] as LineSegment) +
									Distance.PointToLineSegment(p2, _viewSeg[(int)interval[1]] as LineSegment))
								{
									snglSegment = _viewSeg[(int)interval[0]] as LineSegment;
								}
								else
								{
									snglSegment = _viewSeg[(int)interval[1]] as LineSegment;
								}

								flag1 = false;
							}
						}

						if (!flag1 && SegmentInIntersec(snglSegment, _viewSegCopy) >= 0)
						{
							_viewSegCopy.RemoveAt(SegmentInIntersec(snglSegment, _viewSegCopy));

							if (SegmentInPointIntersec(_ptsInterseSave, snglSegment.Point1) >= 0)
							{
								_ptsInterseSave.RemoveAt(SegmentInPointIntersec(_ptsInterseSave, snglSegment.Point1));
								GlobalStartSnd = new Point(snglSegment.Point1.X, snglSegment.Point1.Y);
							}

							if (SegmentInPointIntersec(_ptsInterseSave, snglSegment.Point2) >= 0)
							{
								_ptsInterseSave.RemoveAt(SegmentInPointIntersec(_ptsInterseSave, snglSegment.Point2));
								GlobalEndSnd = new Point(snglSegment.Point2.X, snglSegment.Point2.Y);
							}
						}
					}

					// If any tread line failed to give crossing points, nothing is built; the
					// plane is still ended by the finally block.
					bool polyVerified = true;

					foreach (ArrayList al in polyRaw)
					{
						if (al.Count == 0)
							polyVerified = false;
					}

					if (polyVerified)
					{
						_treadCount = polyRaw.Count - 2;

						// Step height: option 3 uses the typed step level. Otherwise the rise,
						// less both offsets, is spread over the treads; for example, 3000 over 8
						// treads gives 375. When a first or last step is set, their heights are
						// also taken off and the divisor drops by one for each: (3000 - 200 - 200)
						// / (8 - 2) = 433.33.
						if (LData.topComboBoxIndex == 3)
						{ _stepHeight = _stepLevelBoxValue; }
						else if (LData.firstStepBoxValue == Constants.DEF && LData.lastStepBoxValue == Constants.DEF)
						{ _stepHeight = Math.Abs(_GlobalEndZ - _GlobalStartZ - _bottomOffsetBoxValue - _topOffsetBoxValue) / _treadCount; }
						else
						{
							int countLast_First = 0;

							if (LData.firstStepBoxValue != Constants.DEF) countLast_First++;
							if (LData.lastStepBoxValue != Constants.DEF) countLast_First++;

							_stepHeight = Math.Abs(_GlobalEndZ - _GlobalStartZ - _bottomOffsetBoxValue - _topOffsetBoxValue -
								_firstStepBoxValue - _lastStepBoxValue) / (_treadCount - countLast_First);
						}

						// SetTreadHeights puts a Z on every tread; GetBoundarySegments then walks
						// the outline from the first tread to the last, using up edges of
						// _viewSegCopy as it goes.
						ArrayList sortRaw = SetTreadHeights(polyRaw);

						ArrayList polyFinalRaw = GetBoundarySegments(sortRaw);

						if (SegmentInIntersec(new LineSegment
							(new Point((((sortRaw[0] as ArrayList)[0] as Point).X),
								(((sortRaw[0] as ArrayList)[0] as Point).Y)),
								new Point((((sortRaw[0] as ArrayList)[1] as Point).X),
									(((sortRaw[0] as ArrayList)[1] as Point).Y))), _viewSegCopy) >= 0)
						{
							_viewSegCopy.RemoveAt(SegmentInIntersec(new LineSegment
								(new Point((((sortRaw[0] as ArrayList)[0] as Point).X),
									(((sortRaw[0] as ArrayList)[0] as Point).Y)),
									new Point((((sortRaw[0] as ArrayList)[1] as Point).X),
										(((sortRaw[0] as ArrayList)[1] as Point).Y))), _viewSegCopy));
						}

						// _viewSegCopy is rebuilt from the kept vertices so that PieceBuilder
						// starts again with the full outline.
						_viewSegCopy = new ArrayList();

						for (int i = 0; i < sortInterse.Count; i++)
						{
							if (i < sortInterse.Count - 1)
							{
								_viewSegCopy.Add(new LineSegment
									(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
									new Point((sortInterse[i + 1] as Point).X, (sortInterse[i + 1] as Point).Y)));
							}
							else
							{
								_viewSegCopy.Add(new LineSegment
									(new Point((sortInterse[i] as Point).X, (sortInterse[i] as Point).Y),
									new Point((sortInterse[0] as Point).X, (sortInterse[0] as Point).Y)));
							}
						}

						ArrayList treads = OrientTreads(sortRaw, polyFinalRaw);

						// Builds a frame with X from the first tread's start to the second tread's
						// start; if the first tread's other end lies at negative local Y, the ends
						// of every tread are swapped so all treads share one handedness.
						bool reverse = false;
						Point firstPoint = (treads[0] as ArrayList)[0] as Point;
						Point secondPoint = (treads[1] as ArrayList)[0] as Point;
						Point otherPoint = (treads[0] as ArrayList)[1] as Point;

						SetPlane orientPlane = new SetPlane(Model);
						Vector vectorX = new Vector(secondPoint - firstPoint);
						CoordinateSystem orientSystem = new CoordinateSystem(firstPoint, vectorX,
							new Vector(vectorX.Y, -vectorX.X, 0));

						orientPlane.AddPoints(firstPoint, secondPoint, otherPoint);
						orientPlane.Begin(orientSystem);

						if (otherPoint.Y < firstPoint.Y)
							reverse = true;

						orientPlane.End();

						if (reverse)
						{
							for (int i = 0; i < treads.Count; i++)
							{
								Point start = (treads[i] as ArrayList)[0] as Point;
								Point end = (treads[i] as ArrayList)[1] as Point;
								(treads[i] as ArrayList)[0] = end;
								(treads[i] as ArrayList)[1] = start;
							}
						}

						// Left and right offsets are built one after the other from the same
						// vertex pool, so the left side gets first claim on shared corners.
						// OutputSort then inserts corner points into each side list and keeps them
						// as the Up and Down lists.
						_polyNewLeft = AddDistanceOffset(treads, 0, ref _ptsInterseSave);
						_polyNewUp = OutputSort(ref _polyNewLeft, sortInterse);
						Copy(ref _polyNewLeft);
						_polyNewRight = AddDistanceOffset(treads, 1, ref _ptsInterseSave);
						_polyNewDown = OutputSort(ref _polyNewRight, sortInterse);
						Copy(ref _polyNewRight);

						PieceBuilder(treads, _contourPlate);
					}
				}
			}
			finally
			{
				_setPlane.End();
			}
		}

		/// <summary>
		/// For every tread entry that holds exactly one segment, starts a frame along that segment
		/// and moves its start back and its end forward by CONSTANT_ANTI_SLIPPER_OFFSET in local X;
		/// entries with other counts are skipped.
		/// </summary>
		private void Copy(ref ArrayList polyArray)
		{
			for (int i = 0; i < polyArray.Count; i++)
			{
				if ((polyArray[i] as ArrayList).Count != 1)
					continue;

				for (int j = 0; j < (polyArray[i] as ArrayList).Count; j++)
				{
					LineSegment el = (polyArray[i] as ArrayList)[j] as LineSegment;
					Point p1 = el.Point1;
					Point p2 = el.Point2;
					SetPlane halfPlane = new SetPlane(Model);
					halfPlane.AddPoints(p1, p2);
					Vector vectorX = new Vector(p2 - p1);
					halfPlane.Begin(p1, vectorX, new Vector(vectorX.Y, -vectorX.X, vectorX.Z));
					p1.X -= CONSTANT_ANTI_SLIPPER_OFFSET;
					p2.X += CONSTANT_ANTI_SLIPPER_OFFSET;
					halfPlane.End();
				}
			}
		}

		// Create the antislipper part: beam.
		private Beam CreateAntiSliper(Point p1, Point p2, ArrayList listLeft, ArrayList listRight, int i, Point nextRight, Point nextLeft)
		{
			// Builds, but does not insert, the anti-slip beam for one tread edge p1 to p2. In a
			// frame with X along the edge, the beam runs from p1 plus the start nose offset to p2
			// minus the end nose offset, set back by y1 in local Y. Unset values fall back to 10,
			// 50 and 50. The side polylines can then move its ends in local X.
			Beam antiSlipper = new Beam();

			double y1 = 10.00;
			if (LData.planeOffBox != Constants.DEF)
			{
				y1 = LData.planeOffBox;
			}

			double p2const = 50.00;
			if (LData.noseStartOffBoxValue != Constants.DEF)
			{
				p2const = LData.noseStartOffBoxValue;
			}
			double p1Const = 50.00;
			if (LData.noseEndOffBoxValue != Constants.DEF)
			{
				p1Const = LData.noseEndOffBoxValue;
			}
			Point start = new Point();
			Point end = new Point();
			SetPlane halfPlane = new SetPlane(Model);
			Vector vectorX = new Vector(p2 - p1);
			CoordinateSystem planeBuilder = new CoordinateSystem(p1, vectorX, new Vector(vectorX.Y, -vectorX.X, 0));

			halfPlane.AddArrayList(listLeft);
			halfPlane.AddArrayList(listRight);
			halfPlane.AddPoints(p1, p2, start, end, nextRight, nextLeft);
			halfPlane.Begin(planeBuilder);
			start.X = p1.X + p2const;
			start.Y = p1.Y - y1;
			start.Z = p1.Z;
			end.X = p2.X - p1Const;
			end.Y = p2.Y - y1;
			end.Z = p2.Z;

			// Each beam property takes the dialog value when set and a string-table or
			// material-based default otherwise.
			if (LData.antiSMatBoxValue != Constants.DEF_STR)
			{
				antiSlipper.Material.MaterialString = LData.antiSMatBoxValue;
			}
			else
			{
				antiSlipper.Material.MaterialString = StringTableLoader.GetString(48333);
			}

			if (LData.profileBoxValue != Constants.DEF_STR)
			{
				antiSlipper.Profile.ProfileString = LData.profileBoxValue;
			}
			else
			{
				antiSlipper.Profile.ProfileString = StringTableLoader.GetString(48321);
			}

			if (LData.antiSClassBoxValue != Constants.DEF_STR)
			{
				antiSlipper.Class = LData.antiSClassBoxValue;
			}
			else
			{
				antiSlipper.Class = StringTableLoader.GetString(48327);
			}
			if (Compare.NE(LData.depthOffBoxValue, Constants.DEF))
			{
				antiSlipper.Position.DepthOffset = -LData.depthOffBoxValue;
			}
			else
			{
				antiSlipper.Position.DepthOffset = 0;
			}
			antiSlipper.StartPointOffset.Dx = 0;
			antiSlipper.EndPointOffset.Dx = 0;
			antiSlipper.Position.PlaneOffset = 0;
			antiSlipper.Position.Plane = Position.PlaneEnum.LEFT;
			// Rotation index 0 to 3 maps to FRONT, TOP, BACK, BELOW; an unset value gives FRONT,
			// and any other value leaves the beam's default rotation.
			if (LData.rotationCBoxValue != Constants.DEF)
			{
				switch (LData.rotationCBoxValue)
				{
					case 0:
						antiSlipper.Position.Rotation = Position.RotationEnum.FRONT;
						break;
					case 1:
						antiSlipper.Position.Rotation = Position.RotationEnum.TOP;
						break;
					case 2:
						antiSlipper.Position.Rotation = Position.RotationEnum.BACK;
						break;
					case 3:
						antiSlipper.Position.Rotation = Position.RotationEnum.BELOW;
						break;
				}
			}
			else
			{
				antiSlipper.Position.Rotation = Position.RotationEnum.FRONT;
			}
			antiSlipper.Position.Depth = Position.DepthEnum.FRONT;
			antiSlipper.Position.RotationOffset = 0.00;
			if (LData.antiSNameBoxValue != Constants.DEF_STR)
			{
				antiSlipper.Name = LData.antiSNameBoxValue;
			}
			else
			{
				antiSlipper.Name = StringTableLoader.GetString(48377);
			}
			if (LData.antiSPrefixBoxValue != Constants.DEF_STR)
			{
				antiSlipper.PartNumber.Prefix = LData.antiSPrefixBoxValue;
			}
			else
			{
				antiSlipper.PartNumber.Prefix = GetPartPrefix(_antiSlipperMaterialItem);
			}
			if (LData.antiSStartNBoxValue != Constants.DEF)
			{
				antiSlipper.PartNumber.StartNumber = LData.antiSStartNBoxValue;
			}
			else
			{
				antiSlipper.PartNumber.StartNumber = GetPartStartNumber(_antiSlipperMaterialItem);
			}

			// On the first beam (or the second when the foot anti-slip is off), a copy is inserted
			// only to measure its solid's extent in local Y, and is then deleted in finally even
			// if the insert failed; the width is kept for the calls that follow.
			if (i == 0 || (i == 1 && LData.footAntiBoxValue == 0))
			{
				Beam beam = new Beam();
				try
				{
					beam = pelnovel.ModelTools.CopyBeam(antiSlipper);
					beam.StartPoint = start;
					beam.EndPoint = end;
					beam.Class = StringTableLoader.GetString(39171);
					beam.Insert();
					_antiSlipperOffsetXStart = Math.Abs(
						beam.GetSolid().MaximumPoint.Y -
						beam.GetSolid().MinimumPoint.Y);
				}
				catch (System.Exception)
				{
				}
				finally
				{
					beam.Delete();
				}
			}

			// start1 and end1 form the beam's far edge, one beam width further back. plane1 is the
			// vertical plane through start1 with normal local Y, and plane2 the vertical plane
			// through the beam line.
			Point start1 = new Point(start.X, start.Y - _antiSlipperOffsetXStart,
				start.Z);
			Point end1 = new Point(end.X, end.Y - _antiSlipperOffsetXStart,
				end.Z);

			GeometricPlane plane1 = new GeometricPlane(start1, new Vector(1, 0, 0),
				new Vector(0, 0, 1));
			GeometricPlane plane2 = new GeometricPlane(new CoordinateSystem(start,
				new Vector(end - start), new Vector(0, 0, 1)));

			ArrayList recLeft = new ArrayList();
			ArrayList recRight = new ArrayList();

			recLeft = UpdGeoPlnProj(listLeft, plane2, plane1, nextRight, nextLeft);
			recRight = UpdGeoPlnProj(listRight, plane2, plane1, nextRight, nextLeft);

			// With one crossing on a two-point side list, the beam end moves to that crossing plus
			// the nose offset. With two crossings, it uses the middle list point when that point
			// lies between them in Y and beyond both in X, and otherwise the nearer crossing.
			// Errors keep the untrimmed ends.
			try
			{
				if (recLeft.Count == 1 && listLeft.Count == 2)
				{
					start.X = (recLeft[0] as Point).X + p2const;
				}
				if (recRight.Count == 1 && listRight.Count == 2)
				{
					end.X = (recRight[0] as Point).X - p1Const;
				}
				if (recLeft.Count == 2 && listLeft.Count > 1)
				{
					double xRec = 0.00;
					Point temLeft = listLeft[1] as Point;
					if (listLeft.Count == 3 &&
						(temLeft.Y > (recLeft[0] as Point).Y && temLeft.Y < (recLeft[1] as Point).Y ||
						temLeft.Y < (recLeft[0] as Point).Y && temLeft.Y > (recLeft[1] as Point).Y) &&
						temLeft.X > (recLeft[0] as Point).X && temLeft.X > (recLeft[1] as Point).X)
					{
						xRec = temLeft.X;
					}
					else if (start.X - (recLeft[0] as Point).X < start1.X - (recLeft[1] as Point).X)
					{
						xRec = (recLeft[0] as Point).X;
					}
					else
					{
						xRec = (recLeft[1] as Point).X;
					}

					start.X = xRec + p2const;
				}
				if (recRight.Count == 2 && listRight.Count > 1)
				{
					double xRec = 0.00;
					Point temRight = listRight[1] as Point;
					if (listRight.Count == 3 &&
						(temRight.Y > end.Y && temRight.Y < end1.Y ||
						temRight.Y < end.Y && temRight.Y > end1.Y) &&
						temRight.X < (recRight[0] as Point).X && temRight.X < (recRight[1] as Point).X)
					{
						xRec = temRight.X;
					}
					else if ((recRight[0] as Point).X - end.X < (recRight[1] as Point).X - end1.X)
					{
						xRec = (recRight[0] as Point).X;
					}
					else
					{
						xRec = (recRight[1] as Point).X;
					}

					end.X = xRec - p1Const;
				}
			}
			catch (System.Exception)
			{
			}

			antiSlipper.StartPoint = start;
			antiSlipper.EndPoint = end;
			halfPlane.End();

			return antiSlipper;
		}

		/// <summary>
		/// Returns the indices of every outline edge that lies within 2 of at least one end of
		/// line1 and at least one end of line2, in XY; RunPermitted uses this to find an edge
		/// shared by two candidates.
		/// </summary>
		private ArrayList SegmentInPoint(LineSegment line1, LineSegment line2)
		{
			ArrayList intervScal = new ArrayList();
			Point p1 = new Point(line1.Point1.X, line1.Point1.Y);
			Point p2 = new Point(line1.Point2.X, line1.Point2.Y);
			Point p3 = new Point(line2.Point1.X, line2.Point1.Y);
			Point p4 = new Point(line2.Point2.X, line2.Point2.Y);

			for (int i = 0; i < _viewSeg.Count; i++)
			{
				LineSegment segment = _viewSeg[i] as LineSegment;

				if ((Compare.LT(Distance.PointToLineSegment(p1, segment), 2) ||
					Compare.LT(Distance.PointToLineSegment(p2, segment), 2)) &&
					(Compare.LT(Distance.PointToLineSegment(p3, segment), 2) ||
					Compare.LT(Distance.PointToLineSegment(p4, segment), 2)))
				{
					intervScal.Add(i);
				}
			}

			return intervScal;
		}

		/// <summary>
		/// Returns the index of the last remaining outline edge in _viewSegCopy within 2 of the
		/// point's XY, or -1; because edges are removed as they are used, the same point can give
		/// different results over time.
		/// </summary>
		private int CheckForPointInsidePlate(Point line)
		{
			int index = -1;

			for (int i = 0; i < _viewSegCopy.Count; i++)
			{
				if (Compare.LT(Distance.PointToLineSegment(new Point(line.X, line.Y),
					_viewSegCopy[i] as LineSegment), 2))
				{
					index = i;
				}
			}

			return index;
		}

		/// <summary>
		/// Returns the index of the last segment in the list that both XY ends of line lie within 2
		/// of, or -1 if none.
		/// </summary>
		private int SegmentInIntersec(LineSegment line, ArrayList points)
		{
			int index = -1;
			Point p1 = new Point(line.Point1.X, line.Point1.Y);
			Point p2 = new Point(line.Point2.X, line.Point2.Y);

			for (int i = 0; i < points.Count; i++)
			{
				if (Compare.LT(Distance.PointToLineSegment(p1, points[i] as LineSegment), 2) &&
					Compare.LT(Distance.PointToLineSegment(p2, points[i] as LineSegment), 2))
				{
					index = i;
				}
			}

			return index;
		}

		/// <summary>
		/// Returns new two-point lists in the same tread order. A tread keeps its direction when
		/// its first point lies within 2 of any boundary segment, and is reversed otherwise; the
		/// input lists are not changed.
		/// </summary>
		private ArrayList OrientTreads(ArrayList treads, ArrayList boundary)
		{
			ArrayList result = new ArrayList();

			foreach (ArrayList tread in treads)
			{
				Point first = tread[0] as Point;
				Point second = tread[1] as Point;

				bool reverse = true;
				foreach (LineSegment segment in boundary)
				{
					if (Compare.LT(Distance.PointToLineSegment(new Point(first.X, first.Y), segment), 2))
					{
						reverse = false;
					}
				}

				ArrayList oriented = new ArrayList();
				if (reverse)
				{
					oriented.Add(second);
					oriented.Add(first);
				}
				else
				{
					oriented.Add(first);
					oriented.Add(second);
				}

				result.Add(oriented);
			}

			return result;
		}

		/// <summary>
		/// Starts from the outline edge through the first tread's first point that is not parallel
		/// to that tread, then keeps adding a still-unused edge of _viewSegCopy that touches the
		/// current edge's Point1, or else its Point2. It stops when the last added edge comes
		/// within 2 of either end of the last tread, and removes every edge it takes from
		/// _viewSegCopy.
		/// </summary>
		private ArrayList GetBoundarySegments(ArrayList treads)
		{
			ArrayList result = new ArrayList();
			ArrayList segments = new ArrayList();
			ArrayList firstTread = treads[0] as ArrayList;
			ArrayList lastTread = treads[treads.Count - 1] as ArrayList;

			Point p1 = firstTread[0] as Point;
			Point p2 = firstTread[1] as Point;
			LineSegment current = new LineSegment();

			for (int i = 0; i < _viewSeg.Count; i++)
			{
				if (Compare.LT(Distance.PointToLineSegment(new Point(p1.X, p1.Y), _viewSeg[i] as LineSegment), 2) &&
					!Parallel.LineSegmentToLineSegment(_viewSeg[i] as LineSegment,
						new LineSegment(new Point(p1.X, p1.Y), new Point(p2.X, p2.Y))))
				{
					current = _viewSeg[i] as LineSegment;
				}
			}

			segments.Add(current);
			_viewSegCopy.RemoveAt(SegmentInIntersec(current, _viewSegCopy));

			Point lastStart = new Point((lastTread[0] as Point).X, (lastTread[0] as Point).Y);
			Point lastEnd = new Point((lastTread[1] as Point).X, (lastTread[1] as Point).Y);

			while (!Compare.LT(Distance.PointToLineSegment(lastStart, segments[segments.Count - 1] as LineSegment), 2) &&
				!Compare.LT(Distance.PointToLineSegment(lastEnd, segments[segments.Count - 1] as LineSegment), 2))
			{
				Point start = current.Point1;
				Point end = current.Point2;

				if (CheckForPointInsidePlate(start) >= 0)
				{
					int index = CheckForPointInsidePlate(start);
					segments.Add(_viewSegCopy[index] as LineSegment);
					current = _viewSegCopy[index] as LineSegment;
					_viewSegCopy.RemoveAt(index);
				}
				else if (CheckForPointInsidePlate(end) >= 0)
				{
					int index = CheckForPointInsidePlate(end);
					segments.Add(_viewSegCopy[index] as LineSegment);
					current = _viewSegCopy[index] as LineSegment;
					_viewSegCopy.RemoveAt(index);
				}
			}

			for (int i = 0; i < segments.Count; i++)
			{
				result.Add(segments[i] as LineSegment);
			}

			return result;
		}

		/// <summary>
		/// Searches all sub-lists in order and returns Point2 of the first segment whose Point1
		/// lies within 2 of target in XY, or null.
		/// </summary>
		private Point FindSegmentEnd(ArrayList lists, Point target)
		{
			Point refer = new Point(target.X, target.Y);

			foreach (ArrayList list in lists)
			{
				for (int i = 0; i < list.Count; i++)
				{
					LineSegment segment = list[i] as LineSegment;
					Point start = new Point(segment.Point1.X, segment.Point1.Y);

					if (Compare.LT(Distance.PointToPoint(start, refer), 2))
					{
						return segment.Point2;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns a copy of the first crossing between any segment and the plane that lies within
		/// 2 of target in both X and Y, or null.
		/// </summary>
		private Point FindPlaneIntersection(ArrayList lists, Point target, GeometricPlane plane)
		{
			foreach (ArrayList list in lists)
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (Intersection.LineSegmentToPlane(list[i] as LineSegment, plane) != null)
					{
						Point intPoint = Intersection.LineSegmentToPlane(list[i] as LineSegment, plane);

						if (Compare.LT(Math.Abs(target.X - intPoint.X), 2) &&
							Compare.LT(Math.Abs(target.Y - intPoint.Y), 2))
						{
							return new Point(intPoint);
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Drops a vertical line through the point (the 10 only gives the line a direction) and
		/// returns where it meets the plane, or null when it runs parallel to it.
		/// </summary>
		private Point ProjectDown(GeometricPlane plane, Point point)
		{
			Line line = new Line(new Point(point), new Point(point.X, point.Y, point.Z - 10));

			if (Intersection.LineToPlane(line, plane) != null)
			{
				return Intersection.LineToPlane(line, plane);
			}

			return null;
		}

		/// <summary>
		/// Only fills a DZ2 that is still zero: it is set to minus the distance from the contour
		/// point to where the line from idealPulley to pulleyGround meets the plane, so a depth set
		/// earlier is never overwritten.
		/// </summary>
		private void AddChamferDirection(ref ContourPoint holderToApp, GeometricPlane holderPlanePut,
			Point idealPulley, Point pulleyGround)
		{
			if (Compare.EQ(holderToApp.Chamfer.DZ2, 0))
			{
				if (LineToPlaneOrNull(holderPlanePut, new Line(new Point(idealPulley), new Point(pulleyGround))) != null)
				{
					Point holderPot = new Point(LineToPlaneOrNull(holderPlanePut,
						new Line(new Point(idealPulley), new Point(pulleyGround))));

					holderToApp.Chamfer.DZ2 = -Distance.PointToPoint(holderToApp, holderPot);
				}
			}
		}

		/// <summary>
		/// True only if the point is more than 2 from all four given points; it keeps duplicate
		/// contour points off the plate.
		/// </summary>
		private bool IsApart(Point point, Point first, Point second, Point third, Point fourth)
		{
			return Compare.GT(Distance.PointToPoint(first, point), 2) &&
				Compare.GT(Distance.PointToPoint(second, point), 2) &&
				Compare.GT(Distance.PointToPoint(third, point), 2) &&
				Compare.GT(Distance.PointToPoint(fourth, point), 2);
		}

		/// <summary>
		/// Builds one plate per pair of neighbouring treads, so a list of n treads gives n - 1
		/// plates. Each plate lies flat at the current tread level. Its contour runs from the
		/// current left and right points, through extra right-side points, to the next right and
		/// left points, then through left-side and front points. The depth below the tread is
		/// stored per point as a negative Chamfer.DZ2.
		/// </summary>
		private void PieceBuilder(ArrayList polyList, ContourPlate plate)
		{
			ContourPlateCutter plateCutter = new ContourPlateCutter(LData, Model);
			List<ContourPlate> plates = new List<ContourPlate>();

			GeometricPlane leftPlane = new GeometricPlane();
			GeometricPlane rightPlane = new GeometricPlane();

			LineSegment leftEdge = new LineSegment();
			LineSegment rightEdge = new LineSegment();

			ContourPlate previousPlate = new ContourPlate();

			// firstLeft and firstRight hold the XY of the previous tread's ends; they are used to
			// remove the edge under that tread from _viewSegCopy once the walk moves past it.
			Point firstLeft = new Point(((polyList[0] as ArrayList)[0] as Point).X,
				((polyList[0] as ArrayList)[0] as Point).Y, _treadZ);
			Point firstRight = new Point(((polyList[0] as ArrayList)[1] as Point).X,
				((polyList[0] as ArrayList)[1] as Point).Y, _treadZ);

			Point leftCorner = new Point();
			Point rightCorner = new Point();
			Point lowerLeft = new Point();
			Point lowerRight = new Point();
			Point leftOffsetStart = new Point();
			Point leftOffsetEnd = new Point();
			Point rightOffsetStart = new Point();
			Point rightOffsetEnd = new Point();

			Line leftLine = new Line();
			Line rightLine = new Line();

			double bottomZ = 0;
			// Tread elevation restarts at the start level plus the bottom offset; bottomZ becomes
			// the underside of the first plate and caps the depth of every later plate.
			_treadZ = _GlobalStartZ + _bottomOffsetBoxValue;
			double previousZ = 0;

			for (int count = 0; count < polyList.Count - 1; count++)
			{
				ArrayList listLeft = new ArrayList();
				ArrayList listRight = new ArrayList();
				ContourPlate plateCont = new ContourPlate();

				// candP1 and candP2 are the current tread's left and right ends, and candP3 and
				// candP4 the next tread's; all four are placed at the current _treadZ, so each
				// plate is flat at its tread level.
				Point candP1 = new Point(((polyList[count] as ArrayList)[0] as Point).X,
					((polyList[count] as ArrayList)[0] as Point).Y, _treadZ);
				Point candP2 = new Point(((polyList[count] as ArrayList)[1] as Point).X,
					((polyList[count] as ArrayList)[1] as Point).Y, _treadZ);
				Point candP3 = new Point(((polyList[count + 1] as ArrayList)[0] as Point).X,
					((polyList[count + 1] as ArrayList)[0] as Point).Y, _treadZ);
				Point candP4 = new Point(((polyList[count + 1] as ArrayList)[1] as Point).X,
					((polyList[count + 1] as ArrayList)[1] as Point).Y, _treadZ);

				LineSegment leftSegment = new LineSegment();
				LineSegment rightSegment = new LineSegment();

				// For the first plate only, finds the outline edges that meet each end of the
				// first tread without running along it; these side lines later decide whether a
				// side stays straight. The corner on each side is the end of its edge farther from
				// the front edge.
				if (count == 0)
				{
					if (SegmentInIntersec(new LineSegment(candP1, candP2), _viewSegCopy) >= 0)
					{
						_viewSegCopy.RemoveAt(SegmentInIntersec(new LineSegment(candP1, candP2), _viewSegCopy));
					}

					for (int i = 0; i < _viewSeg.Count; i++)
					{
						if (Compare.LT(Distance.PointToLineSegment(new Point(candP1.X, candP1.Y), _viewSeg[i] as LineSegment), 2) &&
							!Parallel.LineSegmentToLineSegment(_viewSeg[i] as LineSegment,
								new LineSegment(new Point(candP1.X, candP1.Y), new Point(candP2.X, candP2.Y))))
						{
							leftSegment = _viewSeg[i] as LineSegment;
						}
					}

					for (int i = 0; i < _viewSeg.Count; i++)
					{
						if (Compare.LT(Distance.PointToLineSegment(new Point(candP2.X, candP2.Y), _viewSeg[i] as LineSegment), 2) &&
							!Parallel.LineSegmentToLineSegment(_viewSeg[i] as LineSegment,
								new LineSegment(new Point(candP1.X, candP1.Y), new Point(candP2.X, candP2.Y))))
						{
							rightSegment = _viewSeg[i] as LineSegment;
						}
					}

					leftLine = new Line(leftSegment.Point1, leftSegment.Point2);
					rightLine = new Line(rightSegment.Point1, rightSegment.Point2);

					leftCorner = leftSegment.Point2;
					rightCorner = rightSegment.Point2;

					if (Distance.PointToLineSegment(new Point(leftSegment.Point2.X, leftSegment.Point2.Y), new LineSegment(GlobalStartSnd, GlobalEndSnd)) <
						Distance.PointToLineSegment(new Point(leftSegment.Point1.X, leftSegment.Point1.Y), new LineSegment(GlobalStartSnd, GlobalEndSnd)))
					{
						leftCorner = leftSegment.Point1;
					}

					if (Distance.PointToLineSegment(new Point(rightSegment.Point2.X, rightSegment.Point2.Y), new LineSegment(GlobalStartSnd, GlobalEndSnd)) <
						Distance.PointToLineSegment(new Point(rightSegment.Point1.X, rightSegment.Point1.Y), new LineSegment(GlobalStartSnd, GlobalEndSnd)))
					{
						rightCorner = rightSegment.Point1;
					}
				}

				ContourPoint cPLeft = new ContourPoint(candP1, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
				ContourPoint cPRight = new ContourPoint(candP2, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
				ContourPoint cPNextRight = new ContourPoint(candP4, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
				ContourPoint cPNextLeft = new ContourPoint(candP3, new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));

				// The first plate hangs the full depth below its own tread; later plates start
				// from the previous tread's next points (set at the end of the loop).
				if (count == 0)
				{
					lowerLeft = new Point(candP1.X, candP1.Y, candP1.Z - _depthBoxValue);
					lowerRight = new Point(candP2.X, candP2.Y, candP2.Z - _depthBoxValue);
				}

				GeometricPlane nextPlane = new GeometricPlane(candP4, new Vector(candP3 - candP4), new Vector(0.0, 0.0, 1.0));
				GeometricPlane currentPlane = new GeometricPlane(candP2, new Vector(candP1 - candP2), new Vector(0.0, 0.0, 1.0));

				// Offsets the line from the lower point to the next tread point by the depth; its
				// crossing with the tread's vertical plane gives how far each contour point must
				// reach down.
				ArrayList offsetPoints = OffsetByDepth(lowerRight, candP4, candP2, ref _sideDefined, ref _side);
				rightOffsetStart = offsetPoints[0] as Point;
				rightOffsetEnd = offsetPoints[1] as Point;

				offsetPoints = OffsetByDepth(lowerLeft, candP3, candP1, ref _sideDefined, ref _side);
				leftOffsetStart = offsetPoints[0] as Point;
				leftOffsetEnd = offsetPoints[1] as Point;

				Point rightBottom = new Point();
				Point leftBottom = new Point();

				if (count == 0)
				{
					rightBottom = Intersection.LineToPlane(new Line(rightOffsetStart, rightOffsetEnd), currentPlane);
					leftBottom = Intersection.LineToPlane(new Line(leftOffsetStart, leftOffsetEnd), currentPlane);
				}

				// The first plate takes its depth straight from the offset line and sets bottomZ
				// from it. Later plates first follow the side polylines or edge planes, then the
				// offset line, and LimitChamfer then keeps each point from going below bottomZ.
				if (count == 0)
				{
					cPLeft.Chamfer.DZ1 = 0;
					cPLeft.Chamfer.DZ2 = -Distance.PointToPoint(candP1, leftBottom);
					cPRight.Chamfer.DZ1 = 0;
					cPRight.Chamfer.DZ2 = -Distance.PointToPoint(candP2, rightBottom);
					bottomZ = cPLeft.Z + cPLeft.Chamfer.DZ2;
				}
				else
				{
					cPLeft.Chamfer.DZ1 = 0;
					SetChamferHeight(ref cPLeft, _polyNewLeft, currentPlane, leftEdge, leftPlane, false);
					AddChamferDirection(ref cPLeft, currentPlane, leftOffsetStart, leftOffsetEnd);
					cPRight.Chamfer.DZ1 = 0;
					SetChamferHeight(ref cPRight, _polyNewRight, currentPlane, rightEdge, rightPlane, false);
					AddChamferDirection(ref cPRight, currentPlane, rightOffsetStart, rightOffsetEnd);
				}

				LimitChamfer(ref cPLeft, bottomZ);
				LimitChamfer(ref cPRight, bottomZ);

				plateCont.AddContourPoint(cPLeft);
				plateCont.AddContourPoint(cPRight);

				// A side counts as closed when the next tread's point still lies on the current
				// side line; an open side means the outline turns, and the boundary is then walked
				// to pick up its corners.
				bool rightOpen = true;
				bool leftOpen = true;

				if (Compare.LT(Distance.PointToLine(new Point(candP4.X, candP4.Y), rightLine), 2))
				{
					rightOpen = false;
				}

				if (Compare.LT(Distance.PointToLine(new Point(candP3.X, candP3.Y), leftLine), 2))
				{
					leftOpen = false;
				}

				// On a closed right side, corner points from _polyNewDown that lie between the
				// current and next right points are added, nearest to candP2 first, each getting
				// its depth from the right polyline or, failing that, from its own original Z.
				if (!rightOpen && CollectPointsNear(ref _polyNewDown, new LineSegment(new Point(candP2.X, candP2.Y),
					new Point(candP4.X, candP4.Y))).Count > 0)
				{
					ArrayList scapeList = SortByDistance(CollectPointsNear(ref _polyNewDown, new LineSegment(
						new Point(candP2.X, candP2.Y), new Point(candP4.X, candP4.Y))), candP2);

					foreach (Point p in scapeList)
					{
						ContourPoint snglCp = new ContourPoint(new Point(p.X, p.Y, _treadZ),
							new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
						snglCp.Chamfer.DZ1 = 0;
						SetChamferHeight(ref snglCp, _polyNewRight, nextPlane, rightEdge, rightPlane, false);

						if (Compare.EQ(snglCp.Chamfer.DZ2, 0))
						{
							snglCp.Chamfer.DZ2 = -Distance.PointToPoint(snglCp, p);
						}

						if (IsApart(snglCp, cPRight, cPNextRight, cPLeft, cPNextLeft))
						{
							plateCont.AddContourPoint(snglCp);
						}
					}
				}

				SetPlane plateSetPlane = new SetPlane(Model);
				plateSetPlane.AddArrayList(polyList);

				try
				{
					Point rightTop = new Point(cPRight.X, cPRight.Y, cPRight.Z + cPRight.Chamfer.DZ2);
					Point rightTarget = new Point();

					// On an open right side, rightPlane runs from the current right top point
					// toward the side polyline's next point. The loop then walks _viewSegCopy
					// edges from rightCorner until it reaches the edge through candP4, turning
					// each corner into a contour point and consuming those edges. It stops early
					// when no remaining edge touches the corner.
					if (rightOpen)
					{
						if (FindSegmentEnd(_polyNewRight, cPNextRight) != null)
						{
							rightTarget = new Point(FindSegmentEnd(_polyNewRight, cPNextRight));
							rightEdge = new LineSegment(new Point(cPNextRight), new Point(FindSegmentEnd(_polyNewRight, cPNextRight)));
						}
						else if (FindPlaneIntersection(_polyNewRight, cPNextRight, nextPlane) != null)
						{
							rightTarget = new Point(FindPlaneIntersection(_polyNewRight, cPNextRight, nextPlane));
						}

						rightPlane = new GeometricPlane(rightTop, new Vector(rightTarget - rightTop), new Vector(candP3 - candP4));

						ArrayList boundaryPoints = new ArrayList();
						LineSegment boundarySegment = new LineSegment();

						if (CheckForPointInsidePlate(firstRight) >= 0)
						{
							_viewSegCopy.RemoveAt(CheckForPointInsidePlate(firstRight));
						}

						firstRight = candP2;

						ContourPoint cornerPoint = new ContourPoint();
						bool pending = false;

						// When candP2 sits on the corner itself, adding the side points is put off
						// (pending) until the first walked edge shows where the side runs.
						if (Compare.GT(Distance.PointToPoint(new Point(candP2.X, candP2.Y), new Point(rightCorner.X, rightCorner.Y)), 2))
						{
							if (CollectPointsNear(ref _polyNewDown, new LineSegment(new Point(candP2.X, candP2.Y),
								new Point(rightCorner.X, rightCorner.Y))).Count > 0)
							{
								ArrayList sidePoints = SortByDistance(CollectPointsNear(ref _polyNewDown, new LineSegment(
									new Point(candP2.X, candP2.Y), new Point(rightCorner.X, rightCorner.Y))), candP2);

								foreach (Point p in sidePoints)
								{
									ContourPoint snglCp = new ContourPoint(new Point(p.X, p.Y, _treadZ),
										new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
									snglCp.Chamfer.DZ1 = 0;
									SetChamferHeight(ref snglCp, _polyNewRight, nextPlane, rightEdge, rightPlane, rightOpen);

									if (IsApart(snglCp, cPRight, cPNextRight, cPLeft, cPNextLeft))
									{
										plateCont.AddContourPoint(snglCp);
									}
								}
							}
						}
						else
						{
							pending = true;
						}

						Point rightCornerSaved = new Point(rightCorner.X, rightCorner.Y, rightCorner.Z);
						int step = 0;

						do
						{
							if (CheckForPointInsidePlate(rightCorner) < 0)
								break;

							boundarySegment = _viewSegCopy[CheckForPointInsidePlate(rightCorner)] as LineSegment;
							_viewSegCopy.RemoveAt(SegmentInIntersec(boundarySegment, _viewSegCopy));

							cornerPoint = new ContourPoint(new Point(rightCorner.X, rightCorner.Y, _treadZ),
								new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
							cornerPoint.Chamfer.DZ1 = 0;
							cornerPoint.Chamfer.DZ2 = CONSTANT_ANTI_SLIPPER_CUT;

							if (!pending && IsApart(cornerPoint, cPRight, cPNextRight, cPLeft, cPNextLeft))
							{
								Vector cornerVector = new Vector(cornerPoint - candP1);
								GeometricPlane cornerPlane = new GeometricPlane(cornerPoint, cornerVector, new Vector(0, 0, 1));
								SetChamferHeight(ref cornerPoint, _polyNewRight, cornerPlane, rightEdge, rightPlane, rightOpen);
								boundaryPoints.Add(cornerPoint);
							}

							rightLine = new Line(boundarySegment.Point1, boundarySegment.Point2);

							if (Distance.PointToPoint(boundarySegment.Point2, rightCorner) < Distance.PointToPoint(boundarySegment.Point1, rightCorner))
							{
								rightCorner = boundarySegment.Point1;
							}
							else
							{
								rightCorner = boundarySegment.Point2;
							}

							if (pending && step == 0 &&
								!Compare.LT(Distance.PointToLineSegment(new Point(candP4.X, candP4.Y), boundarySegment), 2) &&
								CollectPointsNear(ref _polyNewDown, new LineSegment(new Point(candP2.X, candP2.Y),
									new Point(rightCorner.X, rightCorner.Y))).Count > 0)
							{
								ArrayList sidePoints = SortByDistance(CollectPointsNear(ref _polyNewDown, new LineSegment(
									new Point(candP2.X, candP2.Y), new Point(rightCorner.X, rightCorner.Y))), candP2);

								foreach (Point p in sidePoints)
								{
									ContourPoint snglCp = new ContourPoint(new Point(p.X, p.Y, _treadZ),
										new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
									snglCp.Chamfer.DZ1 = 0;
									SetChamferHeight(ref snglCp, _polyNewRight, nextPlane, rightEdge, rightPlane, rightOpen);

									if (IsApart(snglCp, cPRight, cPNextRight, cPLeft, cPNextLeft))
									{
										plateCont.AddContourPoint(snglCp);
									}
								}
							}

							pending = false;
							step++;
						} while (!Compare.LT(Distance.PointToLineSegment(new Point(candP4.X, candP4.Y), boundarySegment), 2));

						if (boundaryPoints.Count > 0)
						{
							AddBoundaryPoints(ref plateCont, boundaryPoints, cPRight, rightCornerSaved, candP4);
						}
					}
				}
				catch (System.Exception)
				{
				}

				// The next right point is added only when it differs from the current one; on a
				// closed left side the next left point is added here, while an open left side adds
				// it inside the walk below.
				if (Compare.GT(Distance.PointToPoint(cPRight, cPNextRight), 2))
				{
					SetChamferHeight(ref cPNextRight, _polyNewRight, nextPlane, rightEdge, rightPlane, false);
					AddChamferDirection(ref cPNextRight, nextPlane, rightOffsetStart, rightOffsetEnd);
					LimitChamfer(ref cPNextRight, bottomZ);
					plateCont.AddContourPoint(cPNextRight);
				}

				if (Compare.GT(Distance.PointToPoint(cPLeft, cPNextLeft), 2) && !leftOpen)
				{
					SetChamferHeight(ref cPNextLeft, _polyNewLeft, nextPlane, leftEdge, leftPlane, false);
					AddChamferDirection(ref cPNextLeft, nextPlane, leftOffsetStart, leftOffsetEnd);
					LimitChamfer(ref cPNextLeft, bottomZ);
					plateCont.AddContourPoint(cPNextLeft);
				}

				try
				{
					Point leftTop = new Point(cPLeft.X, cPLeft.Y, cPLeft.Z + cPLeft.Chamfer.DZ2);
					Point leftTarget = new Point();

					// Mirrors the right-hand walk. The corners are gathered from the current side
					// toward candP3 and then reversed, so the contour keeps running back toward
					// the first point.
					if (leftOpen)
					{
						if (FindSegmentEnd(_polyNewLeft, cPNextLeft) != null)
						{
							leftTarget = new Point(FindSegmentEnd(_polyNewLeft, cPNextLeft));
							leftEdge = new LineSegment(new Point(cPNextLeft), new Point(FindSegmentEnd(_polyNewLeft, cPNextLeft)));
						}
						else if (FindPlaneIntersection(_polyNewLeft, cPNextLeft, nextPlane) != null)
						{
							leftTarget = new Point(FindPlaneIntersection(_polyNewLeft, cPNextLeft, nextPlane));
						}

						leftPlane = new GeometricPlane(leftTop, new Vector(leftTarget - leftTop), new Vector(candP4 - candP3));

						SetChamferHeight(ref cPNextLeft, _polyNewLeft, nextPlane, leftEdge, leftPlane, false);
						AddChamferDirection(ref cPNextLeft, nextPlane, leftOffsetStart, leftOffsetEnd);
						plateCont.AddContourPoint(cPNextLeft);

						ArrayList boundaryPoints = new ArrayList();
						LineSegment boundarySegment = new LineSegment();

						if (CheckForPointInsidePlate(firstLeft) >= 0)
						{
							_viewSegCopy.RemoveAt(CheckForPointInsidePlate(firstLeft));
						}

						firstLeft = candP1;

						ContourPoint cornerPoint = new ContourPoint();
						Point leftCornerSaved = new Point(leftCorner.X, leftCorner.Y, leftCorner.Z);

						do
						{
							if (CheckForPointInsidePlate(leftCorner) < 0)
								break;

							boundarySegment = _viewSegCopy[CheckForPointInsidePlate(leftCorner)] as LineSegment;
							_viewSegCopy.RemoveAt(SegmentInIntersec(boundarySegment, _viewSegCopy));

							cornerPoint = new ContourPoint(new Point(leftCorner.X, leftCorner.Y, _treadZ),
								new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
							cornerPoint.Chamfer.DZ1 = 0;

							Vector cornerVector = new Vector(cornerPoint - candP2);
							GeometricPlane cornerPlane = new GeometricPlane(cornerPoint, cornerVector, new Vector(0, 0, 1));
							SetChamferHeight(ref cornerPoint, _polyNewLeft, cornerPlane, leftEdge, leftPlane, leftOpen);

							if (IsApart(cornerPoint, cPLeft, cPNextLeft, cPRight, cPNextRight))
							{
								boundaryPoints.Add(cornerPoint);
							}

							leftLine = new Line(boundarySegment.Point1, boundarySegment.Point2);

							if (Distance.PointToPoint(boundarySegment.Point2, leftCorner) < Distance.PointToPoint(boundarySegment.Point1, leftCorner))
							{
								leftCorner = boundarySegment.Point1;
							}
							else
							{
								leftCorner = boundarySegment.Point2;
							}
						} while (!Compare.LT(Distance.PointToLineSegment(new Point(candP3.X, candP3.Y), boundarySegment), 2));

						if (boundaryPoints.Count > 0)
						{
							boundaryPoints.Reverse();
							AddBoundaryPoints(ref plateCont, boundaryPoints, cPLeft, leftCornerSaved, candP3);
						}
					}
				}
				catch (System.Exception)
				{
				}

				// Points from _polyNewUp that lie between the first contour point and the last one
				// added close the contour, nearest to candP3 first.
				Point lastContourPoint = plateCont.Contour.ContourPoints[plateCont.Contour.ContourPoints.Count - 1] as Point;

				if (CollectPointsNear(ref _polyNewUp, new LineSegment(new Point(candP1.X, candP1.Y),
					new Point(lastContourPoint.X, lastContourPoint.Y))).Count > 0)
				{
					ArrayList upPoints = SortByDistance(CollectPointsNear(ref _polyNewUp, new LineSegment(
						new Point(candP1.X, candP1.Y), new Point(lastContourPoint.X, lastContourPoint.Y))), candP3);

					foreach (Point p in upPoints)
					{
						ContourPoint snglCp = new ContourPoint(new Point(p.X, p.Y, _treadZ),
							new Chamfer(0, 0, Chamfer.ChamferTypeEnum.CHAMFER_NONE));
						snglCp.Chamfer.DZ1 = 0;
						SetChamferHeight(ref snglCp, _polyNewLeft, nextPlane, leftEdge, leftPlane, leftOpen);

						if (Compare.EQ(snglCp.Chamfer.DZ2, 0))
						{
							snglCp.Chamfer.DZ2 = -Distance.PointToPoint(snglCp, p);
						}

						if (IsApart(snglCp, cPRight, cPNextRight, cPLeft, cPNextLeft))
						{
							plateCont.AddContourPoint(snglCp);
						}
					}
				}

				// Plate properties take the dialog value when set and a string-table default
				// otherwise; the part number always comes from the plate material's advanced
				// options.
				if (LData.classBoxString != Constants.DEF_STR)
				{
					plateCont.Class = LData.classBoxString;
				}
				else
				{
					plateCont.Class = StringTableLoader.GetString(38834);
				}

				if (LData.materialBoxString != Constants.DEF_STR)
				{
					plateCont.Material.MaterialString = LData.materialBoxString;
				}
				else
				{
					plateCont.Material.MaterialString = StringTableLoader.GetString(38836);
				}

				plateCont.Profile.ProfileString = StringTableLoader.GetString(40772);

				if (LData.nameBoxString != Constants.DEF_STR)
				{
					plateCont.Name = LData.nameBoxString;
				}
				else
				{
					plateCont.Name = StringTableLoader.GetString(38827);
				}

				if (LData.startNumberBoxValue != Constants.DEF)
				{
					plateCont.AssemblyNumber.StartNumber = LData.startNumberBoxValue;
				}
				else
				{
					plateCont.AssemblyNumber.StartNumber = 1;
				}

				if (LData.prefixBoxValue != Constants.DEF_STR)
				{
					plateCont.AssemblyNumber.Prefix = LData.prefixBoxValue;
				}
				else
				{
					plateCont.AssemblyNumber.Prefix = StringTableLoader.GetString(48370);
				}

				plateCont.PartNumber.StartNumber = GetPartStartNumber(_bottomItem);
				plateCont.PartNumber.Prefix = GetPartPrefix(_bottomItem);
				plateCont.Position.Depth = Position.DepthEnum.BEHIND;

				// Only plates that were inserted are passed on to the cutter and chamfer planner
				// at the end.
				if (plateCont.Insert())
				{
					plates.Add(plateCont);
				}

				Beam sampleBeam = new Beam();
				Assembly assemblesBeam = new Assembly();
				double sDis = 0;

				// sDis is the rise from the previous plate's first point; a beam is made only when
				// this is not zero, or for the first plate when the foot anti-slip option is on.
				if (count > 0)
				{
					sDis = Math.Abs((plateCont.Contour.ContourPoints[0] as Point).Z - previousZ);
				}

				if (LData.antiScrtCboxValue == 1)
				{
					if (count > 0 || LData.footAntiBoxValue == 1)
					{
						if (Compare.NZ(sDis) || count == 0)
						{
							sampleBeam = CreateAntiSliper(candP1, candP2, listLeft, listRight, count,
								new Point(candP4.X, candP4.Y, candP4.Z), new Point(candP3.X, candP3.Y, candP3.Z));

							// With the include option on, the beam takes the plate's assembly
							// prefix and start number before it is inserted.
							if (LData.incInCastUBoxValue == 1)
							{
								sampleBeam.AssemblyNumber.Prefix = plateCont.AssemblyNumber.Prefix;
								sampleBeam.AssemblyNumber.StartNumber = plateCont.AssemblyNumber.StartNumber;
							}

							sampleBeam.Insert();

							if (count == 0)
							{
								SetPlane rotationBeam = new SetPlane(Model);
								Vector beamVector = new Vector(sampleBeam.EndPoint - sampleBeam.StartPoint);

								rotationBeam.Begin(new CoordinateSystem(sampleBeam.StartPoint,
									beamVector, new Vector(beamVector.Y, -beamVector.X, beamVector.Z)));

								rotationBeam.End();
							}

							assemblesBeam = sampleBeam.GetAssembly();

							if (LData.cutOutBoxValue == 1)
							{
								pelnovel.ModelTools.PartCutByExistingPart(plateCont, sampleBeam);
							}
						}
					}
				}

				// Raises the tread level by the same rule as SetTreadHeights: the first step after
				// plate 0, the last step at the third-from-last index, and the normal step height
				// otherwise.
				if (count == 0 && LData.firstStepBoxValue >= 0)
				{ _treadZ += LData.firstStepBoxValue; }
				else if (count == polyList.Count - 3 && LData.lastStepBoxValue >= 0)
				{ _treadZ += LData.lastStepBoxValue; }
				else
				{ _treadZ += _stepHeight; }

				lowerLeft = candP3;
				lowerRight = candP4;

				// For concrete, the first plate's assembly collects every later plate and is
				// written back on the last loop pass. For other materials each plate is
				// shop-welded to the one before it. When assembly creation is off, Delete is
				// called on the assemblies returned for the plate and the beam.
				if (LData.crtAsmblyBoxValue == 1)
				{
					if (_bottomItem.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
					{
						if (count == 0)
						{ _assembly = plateCont.GetAssembly(); }
						else
						{ _assembly.Add(plateCont); }

						if (count == polyList.Count - 2)
						{
							_assembly.Modify();
						}
					}
					else if (count > 0)
					{
						_weld = new Weld();
						_weld.MainObject = previousPlate;
						_weld.SecondaryObject = plateCont;
						_weld.ShopWeld = true;
						_weld.Insert();
					}

					if (LData.incInCastUBoxValue == 1 && (count > 0 || LData.footAntiBoxValue == 1))
					{
						if (_bottomItem.Type != MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
						{
							_assembly = plateCont.GetAssembly();
						}

						_assembly.Add(assemblesBeam);
						_assembly.Modify();
					}
				}
				else
				{
					_assembly = plateCont.GetAssembly();
					if (_assembly != null)
					{
						_assembly.Delete();
					}

					_assembly = sampleBeam.GetAssembly();
					if (_assembly != null)
					{
						_assembly.Delete();
					}
				}

				previousPlate = plateCont;
				previousZ = (plateCont.Contour.ContourPoints[0] as Point).Z;
			}

			// Cutting and chamfer planning run once, after every plate of the stair exists.
			plateCutter.ProcessPlates(plates);

			ChamferPlanner chamferPlanner = new ChamferPlanner(LData, Model, _lines);
			chamferPlanner.PlanChamfers(plates);
		}

		/// <summary>
		/// Caps a point's depth at bottomZ. For example, Z 500 with DZ2 -800 and bottomZ 0 would
		/// reach -300, so DZ2 becomes -500.
		/// </summary>
		private void LimitChamfer(ref ContourPoint point, double bottomZ)
		{
			if (point.Z - Math.Abs(point.Chamfer.DZ2) < bottomZ)
			{
				point.Chamfer.DZ2 = -Math.Abs(point.Z - bottomZ);
			}
		}

		/// <summary>
		/// Gathers, from every sub-list, the points whose XY lies within 2 of the segment; the same
		/// Point objects are returned, in list order.
		/// </summary>
		private ArrayList CollectPointsNear(ref ArrayList lists, LineSegment line)
		{
			ArrayList result = new ArrayList();

			for (int i = 0; i < lists.Count; i++)
			{
				ArrayList list = lists[i] as ArrayList;

				for (int j = 0; j < list.Count; j++)
				{
					Point p = list[j] as Point;

					if (Compare.LT(Distance.PointToLineSegment(new Point(p.X, p.Y), line), 2))
					{
						result.Add(p);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// For each tread's segment list, where two neighbouring segments' lines meet, it inserts a
		/// corner point and two bridging segments between them, then replaces the list's contents
		/// in place. The corners for each tread are returned as one list per tread.
		/// </summary>
		private ArrayList OutputSort(ref ArrayList lines, ArrayList PointsIntersec)
		{
			ArrayList polyOut = new ArrayList();

			for (int index = 0; index < lines.Count; index++)
			{
				ArrayList tread = lines[index] as ArrayList;
				ArrayList newLines = new ArrayList();
				ArrayList corners = new ArrayList();

				for (int point = 0; point < tread.Count - 1; point++)
				{
					LineSegment segment1 = tread[point] as LineSegment;
					LineSegment segment2 = tread[point + 1] as LineSegment;

					newLines.Add(segment1);

					if (Intersection.LineToLine(new Line(segment1.Point1, segment1.Point2),
						new Line(segment2.Point1, segment2.Point2)) != null)
					{
						Point corner = Intersection.LineToLine(new Line(segment1.Point1, segment1.Point2),
							new Line(segment2.Point1, segment2.Point2)).Point1;
						Point p1 = new Point(segment1.Point2.X, segment1.Point2.Y, corner.Z);
						Point p2 = new Point(segment2.Point1.X, segment2.Point1.Y, corner.Z);
						LineSegment gap = new LineSegment(p1, p2);

						// When the corner lies more than 2 from the gap between the two segments,
						// it is brought to p1's level in a frame with X along the gap and Y
						// vertical.
						if (Compare.GT(Distance.PointToLineSegment(corner, gap), 2))
						{
							SetPlane halfPlane = new SetPlane(Model);
							Vector vectorX = new Vector(p2 - p1);
							Vector vectorZ = new Vector(0, 0, 1);

							halfPlane.AddPoints(p1, p2, corner);
							halfPlane.Begin(p1, vectorX, vectorZ);

							corner.Z = p1.Z;

							halfPlane.End();
						}

						corners.Add(corner);
						newLines.Add(new LineSegment(segment1.Point2, corner));
						newLines.Add(new LineSegment(corner, segment2.Point1));
					}

					newLines.Add(segment2);
				}

				polyOut.Add(corners);

				if (tread.Count > 1)
				{
					tread.Clear();
					tread.AddRange(newLines);
				}
			}

			return polyOut;
		}

		/// <summary>
		/// Returns where the line meets the plane, or null when they do not meet.
		/// </summary>
		private Point LineToPlaneOrNull(GeometricPlane plane, Line line)
		{
			if (Intersection.LineToPlane(line, plane) != null)
			{
				return Intersection.LineToPlane(line, plane);
			}

			return null;
		}

		/// <summary>
		/// Returns copies of start and end moved by the depth along local Z of a frame with X along
		/// the segment and Y horizontal. On the first call the side is chosen away from the
		/// reference point: with depth 200 and the reference 150 above, the lower line is 350 away
		/// and the upper 50, so Lower is chosen. That side then stays fixed for the run.
		/// </summary>
		private ArrayList OffsetByDepth(Point start, Point end, Point reference, ref bool sideDefined, ref StairSide side)
		{
			ArrayList listRet = new ArrayList();
			Point numb1 = new Point(start.X, start.Y, start.Z);
			Point numb2 = new Point(end.X, end.Y, end.Z);

			SetPlane halfPlane = new SetPlane(Model);
			Vector holder = new Vector(end - start);
			CoordinateSystem otherHolder = new CoordinateSystem(start, holder,
				new Vector(holder.Y, -holder.X, 0));

			halfPlane.AddPoints(start, end, numb1, numb2, reference);
			halfPlane.Begin(otherHolder);

			if (!sideDefined)
			{
				sideDefined = true;

				if (Distance.PointToLineSegment(reference, new LineSegment(
						new Point(numb1.X, numb1.Y, numb1.Z - _depthBoxValue),
						new Point(numb2.X, numb2.Y, numb2.Z - _depthBoxValue))) >
					Distance.PointToLineSegment(reference, new LineSegment(
						new Point(numb1.X, numb1.Y, numb1.Z + _depthBoxValue),
						new Point(numb2.X, numb2.Y, numb2.Z + _depthBoxValue))))
				{
					side = StairSide.Lower;
				}
				else
				{
					side = StairSide.Upper;
				}
			}

			if (side == StairSide.Lower)
			{ numb1.Z -= _depthBoxValue; numb2.Z -= _depthBoxValue; }
			else
			{ numb1.Z += _depthBoxValue; numb2.Z += _depthBoxValue; }

			halfPlane.End();
			listRet.Add(numb1);
			listRet.Add(numb2);

			return listRet;
		}

		/// <summary>
		/// Builds unit vectors from each end of lin toward orig and returns the first after
		/// ordering by length; a null argument leaves the list empty, and First then throws.
		/// </summary>
		private Vector GetBeamSize(Point orig, LineSegment lin)
		{
			List<Vector> list = new List<Vector>();

			if (orig != (Point)null)
			{
				if (lin != (LineSegment)null)
				{
					List<Point> PointList = new List<Point>();
					List<Point> point = PointList;

					point.Add(lin.Point1);
					PointList.Add(lin.Point2);

					foreach (Point p in PointList)
					{
						double comparador = 1;
						Vector list2 = new Vector(orig - p).GetNormal() * comparador;
						list.Add(list2);
					}
				}
			}

			list = list.OrderByDescending(x => x.GetLength()).ToList();

			return list.First();
		}

		/// <summary>
		/// Intersects the plate's solid along the tread line lifted to 0.26 above its lowest Z. If
		/// nothing is hit, it tries again with a line shifted toward the solid's centre; a null
		/// plate gives an empty list.
		/// </summary>
		private ArrayList IntersectLineWithPlate(Point start, Point end, ContourPlate plate)
		{
			ArrayList intersections = new ArrayList();

			if (plate != null)
			{
				double offset = 0.26;
				Solid solid = plate.GetSolid();

				Point p1 = new Point(start.X, start.Y, solid.MinimumPoint.Z + offset);
				Point p2 = new Point(end.X, end.Y, solid.MinimumPoint.Z + offset);

				SetPlane halfPlane = new SetPlane(Model);
				Line line = new Line(p1, p2);
				CoordinateSystem lineSystem = new CoordinateSystem(p1, line.Direction, new Vector(0, 0, 1));

				halfPlane.AddPoints(p1, p2);
				halfPlane.Begin(lineSystem);

				Solid localSolid = plate.GetSolid();
				intersections = localSolid.Intersect(p1, p2);

				if (intersections == null || intersections.Count == 0)
				{
					intersections = IntersectShifted(p1, p2, localSolid);
				}

				halfPlane.AddArrayList(intersections);
				halfPlane.End();
			}

			return intersections;
		}

		/// <summary>
		/// Moves the line toward the centre of the solid's box (with the X part of the shift
		/// zeroed), intersects it, and moves each hit back by the same shift so the results stay on
		/// the original line.
		/// </summary>
		private ArrayList IntersectShifted(Point start, Point end, Solid solid)
		{
			ArrayList intersections = new ArrayList();
			Point center = new Point((solid.MinimumPoint.X + solid.MaximumPoint.X) * 0.5,
				(solid.MinimumPoint.Y + solid.MaximumPoint.Y) * 0.5,
				(solid.MinimumPoint.Z + solid.MaximumPoint.Z) * 0.5);

			Vector shift = GetBeamSize(center, new LineSegment(start, end));
			shift.X = 0;

			intersections = solid.Intersect(start + shift, end + shift);

			for (int i = 0; i < intersections.Count; i++)
			{
				Point point = intersections[i] as Point;

				if (point != null)
				{
					point -= shift;
					intersections[i] = point;
				}
			}

			return intersections;
		}

		/// <summary>
		/// Returns one two-point list per tread line that crosses the plate. When the direct cut
		/// does not give exactly two points, the line is stretched 10 past the plate's box at mid
		/// height, near-duplicate hits are removed, and the hits nearest the midpoint on each side
		/// are kept. A tread that is already in the list is not added again, and a line that throws
		/// is skipped.
		/// </summary>
		private ArrayList GetTreadLines(ArrayList lines)
		{
			ArrayList viewPoints = new ArrayList();
			ArrayList treads = new ArrayList();

			foreach (ArrayList line in lines)
			{
				try
				{
					ArrayList origPlate = IntersectLineWithPlate(line[0] as Point, line[1] as Point, _contourPlate);

					if (origPlate.Count == 2)
					{
						treads.Add(origPlate);
					}
					else
					{
						double minZ = _contourPlate.GetSolid().MinimumPoint.Z;
						double maxZ = _contourPlate.GetSolid().MaximumPoint.Z;
						double midZ = (minZ + maxZ) * 0.5;

						Point p1 = new Point((line[0] as Point).X, (line[0] as Point).Y, midZ);
						Point p2 = new Point((line[1] as Point).X, (line[1] as Point).Y, midZ);
						Point p3 = new Point((line[0] as Point).X, (line[0] as Point).Y, minZ);
						Point p4 = new Point((line[1] as Point).X, (line[1] as Point).Y, minZ);

						SetPlane halfPlane = new SetPlane(Model);
						Line baseLine = new Line(p3, p4);
						CoordinateSystem lineSystem = new CoordinateSystem(p3, baseLine.Direction, new Vector(0, 0, 1));

						halfPlane.AddPoints(p1, p2, p3, p4);
						halfPlane.Begin(lineSystem);

						p1.X = _contourPlate.GetSolid().MinimumPoint.X - 10;
						p2.X = _contourPlate.GetSolid().MaximumPoint.X + 10;

						halfPlane.End();

						viewPoints = new ArrayList();
						origPlate = _contourPlate.GetSolid().Intersect(p1, p2);

						for (int k = 0; k < origPlate.Count; k++)
						{
							Point intPnt = origPlate[k] as Point;

							for (int p = k + 1; p < origPlate.Count; p++)
							{
								if (Compare.LT(Distance.PointToPoint(intPnt, origPlate[p] as Point), 2))
								{
									origPlate.RemoveAt(p);
								}
							}
						}

						halfPlane.AddArrayList(origPlate);
						halfPlane.Begin(lineSystem);

						Point projRef = new Point((p4.X - p3.X) / 2.00, (p4.Y - p3.Y) / 2.00);
						double tempDis = Distance.PointToPoint(_contourPlate.GetSolid().MaximumPoint, _contourPlate.GetSolid().MinimumPoint) * 2.00;
						int count = -1;

						for (int i1 = 0; i1 < origPlate.Count; i1++)
						{
							double distance = Distance.PointToPoint(origPlate[i1] as Point, projRef);

							if (distance < tempDis && Compare.LE((origPlate[i1] as Point).X, (p4.X - p3.X) / 2.00))
							{
								tempDis = Distance.PointToPoint(origPlate[i1] as Point, projRef);
								count = i1;
							}
						}

						if (origPlate.Count > 0 && count >= 0)
						{
							viewPoints.Add(origPlate[count]);
							origPlate.RemoveAt(count);
						}

						tempDis = Distance.PointToPoint(_contourPlate.GetSolid().MaximumPoint, _contourPlate.GetSolid().MinimumPoint) * 2.00;
						count = -1;

						for (int i1 = 0; i1 < origPlate.Count; i1++)
						{
							if (Distance.PointToPoint(origPlate[i1] as Point, projRef) < tempDis &&
								Compare.GT((origPlate[i1] as Point).X, (p4.X - p3.X) / 2.00))
							{
								tempDis = Distance.PointToPoint(origPlate[i1] as Point, projRef);
								count = i1;
							}
						}

						if (origPlate.Count > 0 && count >= 0)
						{
							viewPoints.Add(origPlate[count]);
						}

						halfPlane.End();
						halfPlane.AddArrayList(treads);
						halfPlane.Begin(lineSystem);

						bool plateIsParallel = true;
						if (viewPoints != null && viewPoints.Count > 1)
						{
							for (int i1 = 0; i1 < treads.Count; i1++)
							{
								ArrayList test = treads[i1] as ArrayList;

								if (test.Contains(viewPoints[0] as Point) && test.Contains(viewPoints[1] as Point))
								{
									plateIsParallel = false;
								}
							}
						}
						if (plateIsParallel)
						{
							treads.Add(viewPoints);
						}

						halfPlane.End();
						viewPoints = new ArrayList();
					}
				}
				catch (Exception)
				{
				}
			}

			return treads;
		}

		/// <summary>
		/// Gives every point of each tread the same Z, starting at start level plus bottom offset.
		/// For example, with offset 100, first step 150 and step height 175, the treads sit at 100,
		/// 250, 425 and so on. The points are replaced inside the original lists.
		/// </summary>
		private ArrayList SetTreadHeights(ArrayList treads)
		{
			ArrayList listRet = new ArrayList();
			double cut = _GlobalStartZ + _bottomOffsetBoxValue;

			for (int count = 0; count < treads.Count; count++)
			{
				ArrayList tread = treads[count] as ArrayList;

				for (int i = 0; i < tread.Count; i++)
				{
					tread[i] = new Point((tread[i] as Point).X, (tread[i] as Point).Y, cut);
				}

				listRet.Add(tread);

				if (count == 0 && LData.firstStepBoxValue >= 0)
				{ cut += LData.firstStepBoxValue; }
				else if (count == treads.Count - 3 && LData.lastStepBoxValue >= 0)
				{ cut += LData.lastStepBoxValue; }
				else
				{ cut += _stepHeight; }
			}

			return listRet;
		}

		/// <summary>
		/// Builds the offset side polyline for one side (0 = left end, 1 = right end) by calling
		/// DefTreadPoints for each pair of neighbouring treads. The first call starts one depth
		/// below the first tread, and the vertex pool is shared by ref so each corner is used by
		/// one side only.
		/// </summary>
		private ArrayList AddDistanceOffset(ArrayList updTreads, int inOrOut, ref ArrayList intPoints)
		{
			_firstRunnerTester = true;

			ArrayList lineSegments = new ArrayList();
			ArrayList appUpdTreads = new ArrayList();
			LineSegment lineSegOut = new LineSegment();
			Line lineTester = new Line();
			Point formerPoint = new Point();
			Point nextPoint = new Point();
			int limit = updTreads.Count;

			for (int i = 0; i < updTreads.Count - 1; i++)
			{
				int counter = -1;

				nextPoint = new Point(((updTreads[i + 1] as ArrayList)[inOrOut] as Point).X,
					((updTreads[i + 1] as ArrayList)[inOrOut] as Point).Y,
					((updTreads[i] as ArrayList)[inOrOut] as Point).Z);

				if (i == 0)
				{
					formerPoint = new Point(((updTreads[i] as ArrayList)[inOrOut] as Point).X,
						((updTreads[i] as ArrayList)[inOrOut] as Point).Y,
						((updTreads[i] as ArrayList)[inOrOut] as Point).Z - _depthBoxValue);
					lineTester = new Line(new Point(formerPoint.X, formerPoint.Y), new Point(nextPoint.X, nextPoint.Y));
				}

				DefTreadPoints(updTreads, ref intPoints, inOrOut, ref formerPoint, ref nextPoint, i, ref appUpdTreads,
					ref counter, limit, ref lineSegments, ref lineTester, ref lineSegOut);
			}

			return appUpdTreads;
		}

		/// <summary>
		/// Returns the first index whose XY lies within 2 of the point, or -1.
		/// </summary>
		private int SegmentInPoint(Point line, ArrayList points)
		{
			Point refer = new Point(line.X, line.Y);

			for (int i = 0; i < points.Count; i++)
			{
				Point test = new Point((points[i] as Point).X, (points[i] as Point).Y);

				if (Compare.LT(Distance.PointToPoint(refer, test), 2))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Removes from the pool one matching vertex for each given point, so those vertices cannot
		/// be picked again as corners.
		/// </summary>
		private void Unchecker(ref ArrayList points, params Point[] args)
		{
			foreach (Point p in args)
			{
				int aux = SegmentInPoint(p, points);

				if (aux >= 0)
				{
					points.RemoveAt(aux);
				}
			}
		}

		/// <summary>
		/// Adds offset segments from formerPoint toward nextPoint. If both lie on one outline edge,
		/// one offset segment is added and a new group starts when the direction changes. Otherwise
		/// it finds the outline corner between them in the vertex pool, adds an offset segment to
		/// it and calls itself again from that corner. counter caps the number of nested calls at
		/// the outline's edge count.
		/// </summary>
		private void DefTreadPoints(ArrayList treads, ref ArrayList lstPoints, int pos, ref Point formerPoint,
			ref Point nextPoint, int index, ref ArrayList finList, ref int counter, int limit,
			ref ArrayList lineSegments, ref Line lineTester, ref LineSegment lineSegOut)
		{
			Point[] pointsRem = new Point[] { formerPoint, nextPoint };
			Unchecker(ref lstPoints, pointsRem);

			int segmentPointIntersec = -1;

			for (int j = 0; j < _viewSeg.Count; j++)
			{
				if (Compare.LT(Distance.PointToLineSegment(new Point(formerPoint.X, formerPoint.Y), _viewSeg[j] as LineSegment), 2) &&
					Compare.LT(Distance.PointToLineSegment(new Point(nextPoint.X, nextPoint.Y), _viewSeg[j] as LineSegment), 2))
				{
					segmentPointIntersec = j;
					break;
				}
			}

			if (segmentPointIntersec >= 0)
			{
				// A new group starts whenever the next point leaves the line the current group
				// runs along; the finished group is stored as a clone because lineSegments is
				// cleared and reused.
				if (!Compare.LT(Distance.PointToLine(new Point(nextPoint.X, nextPoint.Y), lineTester), 2))
				{
					lineTester = new Line(new Point(formerPoint.X, formerPoint.Y), new Point(nextPoint.X, nextPoint.Y));
					finList.Add(lineSegments.Clone());
					lineSegments.Clear();
				}

				Point origEndSnd = new Point();

				if (Compare.GT(Distance.PointToPoint(formerPoint, nextPoint), 2))
				{
					ArrayList greater = OffsetByDepth(formerPoint, nextPoint,
						new Point(((treads[index] as ArrayList)[pos] as Point).X,
							((treads[index] as ArrayList)[pos] as Point).Y,
							((treads[index + 1] as ArrayList)[pos] as Point).Z),
						ref _sideDefined, ref _side);

					origEndSnd = nextPoint;

					formerPoint = greater[0] as Point;
					nextPoint = greater[1] as Point;

					LineSegment line = new LineSegment(formerPoint, nextPoint);

					lineSegOut = line;
					lineSegments.Add(line);

					// At the last pair of treads the open group is flushed, so no segments are
					// left unstored.
					if (index == limit - 2)
					{ finList.Add(lineSegments.Clone()); lineSegments.Clear(); }
				}
				else
					origEndSnd = nextPoint;

				formerPoint = origEndSnd;
				return;
			}

			double distGround = Double.MaxValue;
			int indexor = -1;
			Point pntLinGround = new Point();
			Point pntLinGround3d = new Point();

			if (lineSegments.Count > 0)
			{
				pntLinGround = new Point((lineSegments[lineSegments.Count - 1] as LineSegment).Point1.X, (lineSegments[lineSegments.Count - 1] as LineSegment).Point1.Y);
				pntLinGround3d = new Point((lineSegments[lineSegments.Count - 1] as LineSegment).Point2.X, (lineSegments[lineSegments.Count - 1] as LineSegment).Point2.Y);
			}
			else
			{
				pntLinGround = new Point(lineSegOut.Point1.X, lineSegOut.Point1.Y);
				pntLinGround3d = new Point(lineSegOut.Point2.X, lineSegOut.Point2.Y);

				for (int i = 0; i < _viewSeg.Count; i++)
				{
					LineSegment snglLine = _viewSeg[i] as LineSegment;
					if (Compare.LT(Distance.PointToLineSegment(pntLinGround3d, snglLine), 2) &&
						Compare.LT(Distance.PointToLineSegment(pntLinGround, snglLine), 2))
					{
						pntLinGround = snglLine.Point1;
						pntLinGround3d = snglLine.Point2;
						break;
					}
				}
			}

			// Corner search: take the pool vertex nearest the end of the last segment that lies on
			// that segment's line. If none qualifies, use the outline edge that leaves formerPoint
			// at a turn, and look up its far end in the pool.
			if (index > 0 || !_firstRunnerTester)
			{
				for (int j = 0; j < lstPoints.Count; j++)
				{
					if (Distance.PointToPoint(lstPoints[j] as Point, new Point(pntLinGround3d.X, pntLinGround3d.Y)) < distGround &&
						Compare.LT(Distance.PointToLine(lstPoints[j] as Point, new Line(new Point(pntLinGround.X, pntLinGround.Y,
						(lstPoints[j] as Point).Z), new Point(pntLinGround3d.X, pntLinGround3d.Y, (lstPoints[j] as Point).Z))), 2))
					{
						distGround = Distance.PointToPoint(lstPoints[j] as Point, new Point(pntLinGround3d.X, pntLinGround3d.Y));
						indexor = j;
					}
				}

				if (indexor == -1)
				{
					Point refer = new Point();

					for (int aux = 0; aux < _viewSeg.Count; aux++)
					{
						double distVirt = Double.MaxValue;
						LineSegment viewLine = _viewSeg[aux] as LineSegment;

						Line formerLine = new Line(new Point(pntLinGround.X, pntLinGround.Y), new Point(pntLinGround3d.X, pntLinGround3d.Y));

						double distGround1 = Distance.PointToLineSegment(new Point(formerPoint.X, formerPoint.Y), new LineSegment(new Point(viewLine.Point1.X, viewLine.Point1.Y),
							new Point(viewLine.Point2.X, viewLine.Point2.Y)));
						double distGround2 = Distance.PointToLineSegment(new Point(nextPoint.X, nextPoint.Y), new LineSegment(new Point(viewLine.Point1.X, viewLine.Point1.Y),
							new Point(viewLine.Point2.X, viewLine.Point2.Y)));

						if (distGround1 < _treadLength)
						{ _treadLength = distGround1; }

						double distLinPntTest1 = Distance.PointToLine(new Point(viewLine.Point1.X, viewLine.Point1.Y), formerLine);
						double distLinPntTest2 = Distance.PointToLine(new Point(viewLine.Point2.X, viewLine.Point2.Y), formerLine);

						if (Compare.LT(distGround1, 2) && Compare.LT(distLinPntTest1, 2) && Compare.GE(distLinPntTest2, 2))
						{
							if (Compare.LT(distGround2, distVirt))
							{
								distVirt = distGround2;
								refer = viewLine.Point2;
							}
						}
						else if (Compare.LT(distGround1, 2) && Compare.GE(distLinPntTest1, 2) && Compare.LT(distLinPntTest2, 2) &&
							Compare.LT(distGround2, distVirt))
						{
							distVirt = distGround2;
							refer = viewLine.Point1;
						}
					}

					indexor = SegmentInPointIntersec(lstPoints, refer);
				}
			}

			// For the first corner of a side, the corner is a pool vertex on the outline edge at
			// formerPoint, with the front edge left out of the search.
			if (index == 0 && _firstRunnerTester)
			{
				ArrayList virtLinePoints = new ArrayList();
				LineSegment limitLine = new LineSegment();

				virtLinePoints.AddRange(_viewSeg);

				int newIndex = SegmentInIntersec(new LineSegment(GlobalStartSnd, GlobalEndSnd), virtLinePoints);

				if (newIndex >= 0)
				{ virtLinePoints.RemoveAt(newIndex); }

				newIndex = SegmentInIntersec(new LineSegment(formerPoint, formerPoint), virtLinePoints);

				if (newIndex >= 0)
				{ limitLine = virtLinePoints[newIndex] as LineSegment; }

				for (int i = 0; i < lstPoints.Count; i++)
				{
					if (Compare.LT(Distance.PointToLineSegment(new Point((lstPoints[i] as Point).X, (lstPoints[i] as Point).Y, limitLine.Point1.Z), limitLine), 2) ||
						Compare.LT(Distance.PointToLineSegment(new Point((lstPoints[i] as Point).X, (lstPoints[i] as Point).Y, limitLine.Point2.Z), limitLine), 2))
					{
						indexor = i;
					}
				}
			}

			Point newPoint = new Point(nextPoint);

			// If no corner was found, indexor stays -1. The point then stays at the tread point
			// and the pool is left untouched.
			try
			{
				// Looking up index -1 throws, so in that case the pool is left as it is and
				// nextPoint keeps its own position.
				newPoint = new Point((lstPoints[indexor] as Point).X, (lstPoints[indexor] as Point).Y,
					((treads[index] as ArrayList)[pos] as Point).Z);
				lstPoints.RemoveAt(indexor);
			}
			catch (System.Exception)
			{
			}

			nextPoint = newPoint;

			lineSegOut = new LineSegment(new Point(formerPoint), new Point(nextPoint));

			ArrayList inspectorOut = OffsetByDepth(formerPoint, nextPoint, (treads[index] as ArrayList)[pos] as Point,
				ref _sideDefined, ref _side);

			formerPoint = inspectorOut[0] as Point;
			nextPoint = inspectorOut[1] as Point;

			LineSegment lineOut = new LineSegment(formerPoint, nextPoint);

			lineSegments.Add(lineOut);
			_firstRunnerTester = false;

			// After the corner, the walk carries on from the corner toward the next tread's point
			// at the current tread's level, with the group stored and the line check reset.
			nextPoint = new Point(((treads[index + 1] as ArrayList)[pos] as Point).X,
				((treads[index + 1] as ArrayList)[pos] as Point).Y,
				((treads[index] as ArrayList)[pos] as Point).Z);
			formerPoint = new Point(newPoint.X, newPoint.Y, newPoint.Z);

			finList.Add(lineSegments.Clone());
			lineSegments.Clear();

			lineTester = new Line(new Point(formerPoint.X, formerPoint.Y), new Point(nextPoint.X, nextPoint.Y));
			counter = counter + 1;

			if (counter < _viewSeg.Count)
			{
				DefTreadPoints(treads, ref lstPoints, pos, ref formerPoint, ref nextPoint, index, ref finList,
					ref counter, limit, ref lineSegments, ref lineTester, ref lineSegOut);
			}
		}

		/// <summary>
		/// Returns the first index whose X and Y each differ from the point's by less than 2, or
		/// -1.
		/// </summary>
		private int SegmentInPointIntersec(ArrayList points, Point line)
		{
			int a = -1;

			for (int i = 0; i < points.Count; i++)
			{
				if (Compare.LT(System.Math.Abs((points[i] as Point).X - line.X), 2) &&
					Compare.LT(System.Math.Abs((points[i] as Point).Y - line.Y), 2))
				{
					a = i;
					break;
				}
			}

			return a;
		}

		/// <summary>
		/// Concrete and steel prefixes come from advanced options: when the option is empty a fixed
		/// default is used, and otherwise a suffix is appended. Any other material type gets the
		/// suffix string alone.
		/// </summary>
		private string GetPartPrefix(MaterialItem material)
		{
			string a = string.Empty;

			if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
			{
				TeklaStructuresSettings.GetAdvancedOption(StringTableLoader.GetString(48372), ref a);

				if (a == string.Empty)
				{ a = StringTableLoader.GetString(48406); }
				else
				{ a += StringTableLoader.GetString(48384); }
			}
			else if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL)
			{
				TeklaStructuresSettings.GetAdvancedOption(StringTableLoader.GetString(48386), ref a);

				if (a == string.Empty)
				{ a = StringTableLoader.GetString(48417); }
				else
				{ a += StringTableLoader.GetString(48384); }
			}
			else
			{ a = StringTableLoader.GetString(48384); }

			return a;
		}

		/// <summary>
		/// Reads the start number from the advanced option for concrete or steel; any other
		/// material, an empty value or text that does not parse gives 1.
		/// </summary>
		private int GetPartStartNumber(MaterialItem material)
		{
			int numberRet = 1;
			string start = string.Empty;

			if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
			{
				TeklaStructuresSettings.GetAdvancedOption(StringTableLoader.GetString(48472), ref start);
			}

			if (material.Type == MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL)
			{
				TeklaStructuresSettings.GetAdvancedOption(StringTableLoader.GetString(48496), ref start);
			}

			if (start != string.Empty)
			{
				try
				{
					numberRet = Convert.ToInt32(start);
				}
				catch (Exception)
				{
					numberRet = 1;
				}
			}

			return numberRet;
		}

		/// <summary>
		/// Selection sort by XY distance from the reference, nearest first; it empties the input
		/// list, and the loop is quadratic in the number of points.
		/// </summary>
		private ArrayList SortByDistance(ArrayList points, Point reference)
		{
			Point refer = new Point(reference.X, reference.Y);
			ArrayList sorted = new ArrayList();
			int nearest = 0;

			while (points.Count > 0)
			{
				double minDistance = double.MaxValue;

				for (int i = 0; i < points.Count; i++)
				{
					double distance = Distance.PointToPoint(refer, new Point((points[i] as Point).X, (points[i] as Point).Y));

					if (distance < minDistance)
					{
						minDistance = distance;
						nearest = i;
					}
				}

				sorted.Add(points[nearest] as Point);
				points.RemoveAt(nearest);
			}

			return sorted;
		}

		/// <summary>
		/// When the point lies on the edge in XY and the edge is longer than 2, or when
		/// useEdgePlane is set, the depth is the vertical drop to edgePlane. Otherwise it is the
		/// distance to where a side polyline crosses plane near the point. If neither is found, DZ2
		/// is left unchanged.
		/// </summary>
		private void SetChamferHeight(ref ContourPoint point, ArrayList lists, GeometricPlane plane, LineSegment edge,
			GeometricPlane edgePlane, bool useEdgePlane)
		{
			Point target = new Point();
			LineSegment flatEdge = new LineSegment(new Point(edge.Point1.X, edge.Point1.Y), new Point(edge.Point2.X, edge.Point2.Y));
			bool onEdge = Compare.LT(Distance.PointToLineSegment(new Point(point.X, point.Y), flatEdge), 2);

			if ((onEdge && edge.Length() > 2) || useEdgePlane)
			{
				if (ProjectDown(edgePlane, point) != null)
				{
					target = ProjectDown(edgePlane, point);
					point.Chamfer.DZ2 = -Distance.PointToPoint(point, target);
					return;
				}
			}

			if (FindPlaneIntersection(lists, point, plane) != null)
			{
				target = FindPlaneIntersection(lists, point, plane);
				point.Chamfer.DZ2 = -Distance.PointToPoint(point, target);
			}
		}

		/// <summary>
		/// Adds each boundary point to the plate unless it equals skipPoint, lies within 2 of end,
		/// or lies on no outline edge.
		/// </summary>
		private void AddBoundaryPoints(ref ContourPlate plate, ArrayList points, ContourPoint skipPoint, Point start, Point end)
		{
			foreach (ContourPoint point in points)
			{
				if (object.Equals(point, skipPoint))
					continue;

				if (!Compare.GT(Distance.PointToPoint(point, end), 2))
					continue;

				int index = -1;

				for (int i = 0; i < _viewSeg.Count; i++)
				{
					if (Compare.LT(Distance.PointToLineSegment(new Point(point.X, point.Y), _viewSeg[i] as LineSegment), 2))
					{
						index = i;
					}
				}

				if (index >= 0)
				{
					plate.AddContourPoint(point);
				}
			}
		}

		/// <summary>
		/// Turns the point list into consecutive segments and collects their crossings with both
		/// planes. If fewer than two are found, it adds the crossing of segment p1 to p2 with
		/// plane2. Any exception returns what was gathered so far.
		/// </summary>
		private ArrayList UpdGeoPlnProj(ArrayList points, GeometricPlane plane1, GeometricPlane plane2, Point p1, Point p2)
		{
			ArrayList result = new ArrayList();
			ArrayList segments = new ArrayList();

			try
			{
				for (int i = 0; i < points.Count - 1; i++)
				{
					segments.Add(new LineSegment(points[i] as Point, points[i + 1] as Point));
				}

				foreach (LineSegment segment in segments)
				{
					if (Intersection.LineSegmentToPlane(segment, plane1) != null)
					{
						result.Add(Intersection.LineSegmentToPlane(segment, plane1));
					}
					if (Intersection.LineSegmentToPlane(segment, plane2) != null)
					{
						result.Add(Intersection.LineSegmentToPlane(segment, plane2));
					}
				}

				if (result.Count < 2 &&
					Intersection.LineSegmentToPlane(new LineSegment(p1, p2), plane2) != null)
				{
					result.Add(Intersection.LineSegmentToPlane(new LineSegment(p1, p2), plane2));
				}
			}
			catch (System.Exception)
			{
			}

			return result;
		}
	}
}
