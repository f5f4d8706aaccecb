/*
 * Builds roof plates over a polygon the user picks. DefineInput hands the picked points to the
 * shared RoofPlateBuilder, and Run continues only after the permission check passes. RunPermitted
 * then sets up a work plane on the points, reverses them if clockwise and draws the contour.
 * GenerateRoof asks Roof.CreateRoof for each side's outline, and builder.CreatePlate decides
 * whether those outlines become contour plates, control lines or lines passed to UI.DrawLine. When
 * FitPlates is 0, plates are offset by their thickness and trimmed against neighbours that share
 * an edge, using boolean parts or cut planes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;


namespace PelviNor
{
	[Plugin("PelviNor")]
	[PluginUserInterface("PelviNor.PelviNorForm")]
	[InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRICALLY_DEPENDENT)]
	public class PelviNorPlugin : PluginBase
	{

		PrivoRix loc;
		private RoofPlateBuilder builder;
		/// <summary>
		/// Stays null until DefineInput runs in this instance; RunPermitted checks for null to
		/// decide whether it must read the points from the input it is given.
		/// </summary>
		List<InputDefinition> input1 = null;


		public PelviNorPlugin(StructuresData data)
		{
			builder = new RoofPlateBuilder(this, data);
			loc = new PrivoRix(StringResources.GetString(15198));
		}


		public override List<InputDefinition> DefineInput()
		{
			input1 = new List<InputDefinition>();

			// If picking fails or is cancelled, the exception is swallowed and the empty list is
			// still read by the builder and returned.
			try
			{
				Picker Picker = new Picker();
				var points = Picker.PickPoints(Picker.PickPointEnum.PICK_POLYGON, loc.GetText(StringResources.GetString(4844)));
				input1.Add(new InputDefinition(points));
			}
			catch
			{
			}

			builder.ReadInputPoints(input1, loc);

			return input1;
		}




		/// <summary>
		/// Returns true in every case, including refused permission and caught exceptions, in which
		/// cases nothing is built.
		/// </summary>
		public override bool Run(List<InputDefinition> input)
		{
			try
			{
				var secret = Security.GetInstance();
				secret.SecretProgramNameString = StringResources.GetString(4638);
				secret.SecretVersionNumberString = StringResources.GetString(4700);

				bool canRun = secret.ObtainPermission();
				if (canRun)
				{
					RunPermitted(input);
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}

			return true;
		}


		/// <summary>
		/// The work Run does on permission (moved here from Run as it stood, nothing else changed).
		/// </summary>
		private void RunPermitted(List<InputDefinition> input)
		{
			Beam beam = new Beam();
			beam.Class = StringResources.GetString(4702);
			beam.StartPoint = new Point(0, 0, 0);
			beam.EndPoint = new Point(10, 0, 0);
			beam.Profile.ProfileString = StringResources.GetString(4693);
			beam.Insert();
			beam.Delete();

			// A rerun from saved input never calls DefineInput on this instance, so the points are
			// read from the stored input here.
			if (input1 == null)
			{
				input1 = input;
				builder.ReadInputPoints(input1, loc);
			}

			// Fewer than three points cannot enclose an area, so nothing is built for them.
			if (builder.IsValid && builder.Points.Count > 2)
			{
				SetPlane sp = new SetPlane(new Model());
				sp.AddList(builder.Points);
				sp.Begin(Tools.GetCoordFromPointListPlus(builder.Points));

				// Reversing clockwise input keeps one winding for the contour drawing and the
				// corner tests in ChangeRoofDirection.
				if (Tools.IsClockwise(builder.Points))
					builder.Points.Reverse();
				DrawContour.DrawImage(builder.Points, false);

				DrawContour.PlaceFields(builder.Points);

				GenerateRoof();

				// End comes only after GenerateRoof, so every plate, cut and line is created while
				// the work plane is active.
				sp.End();
			}
		}


		private void GenerateRoof()
		{
			Dictionary<Point, int> pointDir = ChangeRoofDirection(builder.HangOverTypes, builder.Points);

			Roof Roof = new Roof();
			List<RoofPlates> sideList = Roof.CreateRoof(builder.Points, 0, builder.RoofAngles, builder.MaxSideHeights,
					builder.CreateRoofFlags,
					builder.SideAngles, builder.SideHeights, builder.SideCreateRoofFlags, builder.MaxRoofHeights, builder.roofTypesPerSide, builder.heightLimitsPerSide, builder.HeightLimits, false, builder.Overlaps, builder.RoofHeights, pointDir);

			DrawContour.DrawContourToGUI();

			// CreatePlate 0 gives plates only, 1 control lines only, 2 plates and control lines,
			// and 3 lines through UI.DrawLine only; any other value gives plates plus UI.DrawLine
			// lines.
			if (builder.CreatePlate != 3 && builder.CreatePlate != 1)
				DrawPlates(sideList);

			if (builder.CreatePlate != 0)
				PlacePlates(sideList);
		}


		/// <summary>
		/// Maps each vertex to a roof type. For each vertex it takes the middle point of the vertex
		/// and its two neighbours; if that point is inside the polygon, the vertex uses the next
		/// unused entry of roofTypes, otherwise it gets 1. In an L-shape with six vertices and one
		/// inner corner, five entries are used, so roofTypes needs at least as many entries as such
		/// corners.
		/// </summary>
		private Dictionary<Point, int> ChangeRoofDirection(List<int> roofTypes, List<Point> points)
		{
			Dictionary<Point, int> pointDir = new Dictionary<Point, int>();
			int typeIdx = 0;

			for (int i = 0; i < points.Count; i++)
			{
				int next = (i + 1) % points.Count;
				int prev = i - 1 < 0 ? points.Count - 1 : i - 1;

				List<Point> corner = new List<Point>();
				corner.Add(points[prev]);
				corner.Add(points[i]);
				corner.Add(points[next]);
				Point middle = Tools.GetMiddlePoint(corner);

				if (Geo.IsPointInsidePolygon2D(points, middle))
				{
					pointDir.Add(points[i], roofTypes[typeIdx]);
					typeIdx++;
				}
				else
				{
					pointDir.Add(points[i], 1);
				}
			}

			return pointDir;
		}


		/// <summary>
		/// Walks each outline as a closed loop; the modulo joins the last point back to the first.
		/// </summary>
		private void PlacePlates(List<RoofPlates> roofPlateList)
        {
			int k;
			LineSegment ls;

			ControlLine cl;

			foreach (var item in roofPlateList)
			{
				for(int i = 0; i < item.roofPoints.Count; i++)
                {
					k = (i + 1) % item.roofPoints.Count;

					switch(builder.CreatePlate)
                    {
						case 1:
						case 2:
							{
								ls = new LineSegment(item.roofPoints[i], item.roofPoints[k]);
								cl = new ControlLine(ls, false);
								cl.Insert();
							}
							break;

						// Values other than 1 and 2 that reach here, such as 3, pass the edge ends
						// to UI.DrawLine.
						default:
							{
								UI.DrawLine(item.roofPoints[i], item.roofPoints[k]);
							}
							break;
					}
				}
			}
		}


		/// <summary>
		/// Returns the inserted plates. With FitPlates 0, sides not marked create still get a
		/// plate, so neighbours can be cut against it; it is deleted after ChangeAddPartSide.
		/// </summary>
		private List<ContourPlate> DrawPlates(List<RoofPlates> roofPlateList)
		{
			List<ContourPlate> cpList = new List<ContourPlate>();
			// The sides that got a plate, so index i means the same side in both lists.
			List<RoofPlates> cpSideList = new List<RoofPlates>();

			// creating plates
			for (int sideIdx = 0; sideIdx < roofPlateList.Count; sideIdx++)
			{
				ContourPlate cp = new ContourPlate();
				int roofPointsCount = roofPlateList[sideIdx].roofPoints.Count;

				// Outlines with two points or fewer enclose no area and get no plate.
				if (roofPointsCount <= 2)
					continue;

				if (!roofPlateList[sideIdx].create && builder.FitPlates != 0)
					continue;

				List<Point> ptsForContour = GetPointsForSlope(roofPlateList[sideIdx].roofPoints);

				foreach (Point pt in ptsForContour)
				{

					Vector autoDisp = new Vector();

					// Each contour point is shifted up by Depth, or down when DepthType is 2; for
					// example, Depth 20 with DepthType 2 lowers every point by 20.
					if (builder.DepthType == 2)
						autoDisp = new Vector(0, 0, -builder.Depth);
					else
						autoDisp = new Vector(0, 0, builder.Depth);

					ContourPoint cpt = new ContourPoint(pt + autoDisp, null);

					cp.Contour.AddContourPoint(cpt);
				}

				// The thickness becomes the profile string with a dot as the decimal mark.
				cp.Profile.ProfileString = ConvertDoubleToString(builder.PlateThickness);
				cp.Class = builder.PartClass;
				cp.Name = builder.PartName;
				cp.Material.MaterialString = builder.Material;

				cp.PartNumber.Prefix = builder.Prefix;
				cp.PartNumber.StartNumber = builder.StartNo;

				switch(builder.DepthType)
                {
					case 2:
						{
							cp.Position.Depth = Position.DepthEnum.BEHIND;
						}
						break;

					case 1:
						{
							cp.Position.Depth = Position.DepthEnum.FRONT;
						}
						break;

					default:
						{
							cp.Position.Depth = Position.DepthEnum.MIDDLE;
						}
						break;
				}

				cp.Insert();
				cpList.Add(cp);
				cpSideList.Add(roofPlateList[sideIdx]);

				//Sets additional user properties for roofs
				cp.SetUserProperty(StringResources.GetString(4683), builder.Comment);
				// User properties are set after Insert, on the plate that now exists in the model.
				SetUserProp(cp);
			}

			if (builder.FitPlates == 0)
			{
				ChangeAddPartSide(cpList, cpSideList);

				for (int i = 0; i < cpList.Count; i++)
				{
					if (!cpSideList[i].create)
						cpList[i].Delete();
				}
			}
			return cpList;
		}

		/// <summary>
		/// UdaNames, UdaTypes and UdaValues are read as parallel lists by index. Empty names are
		/// skipped, and type 0 sets text, 1 an integer, 2 a double; other types set nothing.
		/// </summary>
		private void SetUserProp(ContourPlate cp)
        {
			int i = 0;
			while(i < builder.UdaNames.Count)
            {
				if (builder.UdaNames[i] != string.Empty)
				{
					switch(builder.UdaTypes[i])
					{
						case 0:
							cp.SetUserProperty(builder.UdaNames[i], builder.UdaValues[i]);
							break;
						case 1:
							cp.SetUserProperty(builder.UdaNames[i], ConvertToInt(builder.UdaValues[i]));
							break;
						case 2:
							cp.SetUserProperty(builder.UdaNames[i], ConvertStrintToDouble(builder.UdaValues[i]));
							break;
					}
				}
				i++;
			}

		}

		/// <summary>
		/// Only when FitPlates is 0 is the outline resized, one offset per edge. Edges where
		/// Compare.ZR holds for both end Z values get 0, and the rest get the value held in angle.
		/// That value is half the thickness for DepthType 0 and the full thickness otherwise, so
		/// thickness 10 with DepthType 0 gives 5.
		/// </summary>
		private List<Point> GetPointsForSlope(List<Point> listPoints)
		{
			List<Point> slopePointList = new List<Point>(listPoints);
			List<double> list1 = new List<double>();

			if (builder.FitPlates == 0)
			{
				double angle = builder.DepthType == 0 ? builder.PlateThickness / 2 : builder.PlateThickness;

				for (int i = 0; i < listPoints.Count; i++)
				{
					int k = (i + 1) % listPoints.Count;
					if (Compare.ZR(listPoints[i].Z) && Compare.ZR(listPoints[k].Z))
						list1.Add(0);
					else
						list1.Add(angle);
				}


				if (Compare.NZ(angle))
				{
					SetPlane sp = new SetPlane(new Model());
					sp.AddPoints(slopePointList.ToArray());
					sp.Begin(Tools.GetCoordFromPointList(slopePointList));
					List<Point> peakPoints = PolygonOperation.ResizePolygon(slopePointList, list1);
					sp.AddList(peakPoints);
					sp.End();

					// If the resize returns no points, the unchanged outline is kept.
					if (peakPoints.Count > 0)
						slopePointList = peakPoints;
				}
			}

			return slopePointList;
		}

		/// <summary>
		/// All outlines and plates are registered with one plane helper, so each Begin and End in
		/// the recursive pass handles them together; cpUsed makes each plate's edges processed
		/// once.
		/// </summary>
		private void ChangeAddPartSide(List<ContourPlate> cpList, List<RoofPlates> roofPlateList)
		{
			SetPlane va = new SetPlane(new Model());
			List<int> cpUsed = new List<int>();

			for (int rpIdx = 0; rpIdx < roofPlateList.Count; rpIdx++)
			{
				va.AddList(roofPlateList[rpIdx].roofPoints);
			}


			for (int cpIdx = 0; cpIdx < cpList.Count; cpIdx++)
			{
				va.AddModelObjects(new ModelObject[] { cpList[cpIdx] });
			}

			for (int i = 0; i < cpList.Count; i++)
			{
				if (!cpUsed.Contains(i))
					cpUsed = ChangeAddPartSideRun(cpList, roofPlateList, i, cpUsed, va);
			}
		}

		/// <summary>
		/// For each edge of plate cpIdx that another side shares, it trims the plate against that
		/// neighbour. Neighbours with a higher index are processed first through recursion. The
		/// returned list includes cpIdx.
		/// </summary>
		private List<int> ChangeAddPartSideRun(List<ContourPlate> cpList, List<RoofPlates> roofPlateList, int cpIdx, List<int> cpUsed, SetPlane va)
		{
			Tekla.Structures.Geometry3d.CoordinateSystem cs = Tools.GetCoordFromPointList(roofPlateList[cpIdx].roofPoints);
			va.Begin(cs);

			if (!cpUsed.Contains(cpIdx))
			{
				for (int i = 0; i < roofPlateList[cpIdx].roofPoints.Count; i++)
				{
					int k = (i + 1) % roofPlateList[cpIdx].roofPoints.Count;

					Point roofPoint1 = new Point(roofPlateList[cpIdx].roofPoints[i]);
					Point roofPoint2 = new Point(roofPlateList[cpIdx].roofPoints[k]);

					Point center = cpList[cpIdx].GetSolid().MaximumPoint;


					int sideIndex = FindSharedLineBetweenPoints(roofPoint1, roofPoint2, roofPlateList, cpIdx);


					if (sideIndex >= 0)
					{
						Vector normal = Tools.GetPlaneFromPointList(roofPlateList[sideIndex].roofPoints).Normal;
						// When PointIsOverline is false, the neighbour plate is briefly given
						// double thickness and a resource class and used as a boolean operative
						// part on this plate, then restored. With thickness 10, the cut uses
						// profile "20" and the plate returns to "10".
						if (!PointIsOverline(roofPoint1, roofPoint2, roofPlateList[cpIdx].roofPoints))
						{
							if (sideIndex > cpIdx)
								if (!cpUsed.Contains(sideIndex))
								{
									cpUsed = ChangeAddPartSideRun(cpList, roofPlateList, sideIndex, cpUsed, va);
									cpUsed.Add(sideIndex);
								}

							double newPlateSize = builder.PlateThickness * 2;
							cpList[sideIndex].Class = StringResources.GetString(4702);
							cpList[sideIndex].Profile.ProfileString = ConvertDoubleToString(newPlateSize);
							cpList[sideIndex].Modify();

							BooleanPart bp = new BooleanPart();
							bp.OperativePart = cpList[sideIndex];
							bp.Father = cpList[cpIdx];
							bp.Insert();

							cpList[sideIndex].Class = builder.PartClass;
							cpList[sideIndex].Profile.ProfileString = ConvertDoubleToString(builder.PlateThickness);
							cpList[sideIndex].Modify();
						}
						else
						{
							// Otherwise the plate is cut by a plane through the edge. Its Y axis
							// is global Z plus the neighbour's unit plane normal, so the plane
							// leans between vertical and that normal.
							CutPlane cutPlane = new CutPlane();
							cutPlane.Plane = new Plane();
							cutPlane.Plane.Origin = roofPlateList[cpIdx].roofPoints[i];
							cutPlane.Plane.AxisX = new Vector(roofPoint2 - roofPoint1);
							cutPlane.Plane.AxisY = new Vector(new Point(new Vector(0, 0, 1)) + new Point(normal.GetNormal()));
							cutPlane.Father = cpList[cpIdx];
							cutPlane.Insert();
						}
					}
				}
			}

			va.End();
			cpUsed.Add(cpIdx);

			return cpUsed;
		}

		/// <summary>
		/// Returns the index of the first other side with a matching edge, or -1. A side matches
		/// when Compare.ZR holds for the distance of both ends of one of its edges to the tested
		/// edge, or for both tested points to one of its edges, so a shorter edge lying on a longer
		/// one also matches.
		/// </summary>
		private int FindSharedLineBetweenPoints(Point roofPoint1, Point roofPoint2, List<RoofPlates> roofparam, int pointIdx)
		{
			int ret = -1;

			for (int i = 0; i < roofparam.Count; i++)
			{
				if (i == pointIdx)
					continue;

				LineSegment lineToTest = new LineSegment(roofPoint1, roofPoint2);
				for (int k = 0; k < roofparam[i].roofPoints.Count; k++)
				{
					int k2 = (k + 1) % roofparam[i].roofPoints.Count;

					LineSegment lineSeg = new LineSegment(roofparam[i].roofPoints[k], roofparam[i].roofPoints[k2]);

					if (Compare.ZR(Distance.PointToLineSegment(roofparam[i].roofPoints[k], lineToTest)) &&
						Compare.ZR(Distance.PointToLineSegment(roofparam[i].roofPoints[k2], lineToTest)))
					{
						ret = i;
						break;
					}
					
					if (Compare.ZR(Distance.PointToLineSegment(roofPoint1, lineSeg)) &&
						Compare.ZR(Distance.PointToLineSegment(roofPoint2, lineSeg)))
					{
						ret = i;
						break;
					}
				}

				if (ret > -1)
					break;
			}
			return ret;
		}

		/// <summary>
		/// Counts the outline edges that the infinite line through the two points intersects,
		/// skipping edges whose start Tools.PointsAreSame reports as startPoint. Returns true only
		/// for exactly two intersections.
		/// </summary>
		private bool PointIsOverline(Point startPoint, Point endPoint, List<Point> points)
		{
			Line line = new Line(startPoint, endPoint);

			int numberOfIntersections = 0;
			var pts = new List<Point>();
			for (int i = 0; i < points.Count; i++)
			{
				if (Tools.PointsAreSame(startPoint, points[i])) continue;
				int k = (i + 1) % points.Count;
				LineSegment lineSegment = new LineSegment(points[i], points[k]);
				if (Intersect.IntersectLineToLineSegment3D(line, lineSegment, ref pts))
					numberOfIntersections++;
			}


			bool result = numberOfIntersections == 2;
			return result;
		}


		/// <summary>
		/// Swaps a comma decimal mark for a dot so profile strings do not depend on culture; 12.5
		/// written as "12,5" becomes "12.5".
		/// </summary>
		private String ConvertDoubleToString(double den)
		{
			var den2 = den.ToString();

			if (den2.Contains(','))
			{
				den2 = den2.Replace(',', '.');
			}
			return den2;
		}


		/// <summary>
		/// Converted 'string' to 'double'
		/// </summary>
		/// <param name="inputString">'string' to be converted</param>
		/// <returns>Converted 'double'</returns>
		private double ConvertStrintToDouble(string inputString)
		{
			// The invariant parse is tried first, after commas become dots. If it fails, dots
			// become commas and the current culture is tried. If both fail, the result is 0.
			double result = 0;

			string doubleString = inputString.Replace(',', '.');
			if (!double.TryParse(doubleString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
			{
				doubleString = inputString.Replace('.', ',');
				double.TryParse(doubleString, out result);
			}

			return result;
		}

		private int ConvertToInt(string toConvert)
        {
			// Text that does not parse gives 0.
			int result = 0;
			int.TryParse(toConvert, out result);
			return result;
        }
	}





}
