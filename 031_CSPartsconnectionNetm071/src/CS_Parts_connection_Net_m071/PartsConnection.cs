/*
 * Places connection objects between a wall part and a slab part, and optionally a third part, in a
 * Tekla Structures model, and cuts the slab to fit. ComputeHelpPoints must run first: it builds
 * the helper coordinate system returned as coordWall, inserts the static helper beam
 * slabSideLineBeam between the two picked points and sets firstPoint, which every direction lookup
 * in GetCCPVertRotation reads. ComputeAnchorDistributionInX then turns the distance settings in
 * data into X positions held in the point-list fields. The Create methods place components,
 * details, seams, items, joints and cuts at whichever positions each setting selects.
 * ComputeSlabSideBeamForCuts inserts the second static helper beam that CreateSlabCuts and
 * CreateFitting start from, and deleteTempBeam removes both. Several methods write derived or
 * default values back into data, so its fields change as the methods run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;

namespace CS_Parts_connection_Net_m071
{
	/// <summary>
	/// Holds the settings object, the model handle and the geometry computed step by step. The
	/// instance fields carry results from one public method to the next. The two helper beams are
	/// static, so every instance shares them.
	/// </summary>
	public class PartsConnection
	{
		/// <summary>
		/// Settings read by every method. ComputeAnchorDistributionInX, CreateSlabCuts,
		/// CreateExtraCuts, CreateCCPParts and CreateItems also write into it: the start distance,
		/// clamped counts, defaults and resolved offsets.
		/// </summary>
		private StructuresDataPlugin data;
		private Tekla.Structures.Model.Model model;
		/// <summary>
		/// Text source for the localized prompts shown when an insert fails.
		/// </summary>
		private PrivoRix localization;
		/// <summary>
		/// Minimum bounding-box corner of the slab, set in ComputeHelpPoints. GetCCPVertRotation
		/// uses it as its reference point, so it stays null until ComputeHelpPoints has run.
		/// </summary>
		private Point firstPoint;
		/// <summary>
		/// Minimum bounding-box corner of the third part. It stays null when no third part is
		/// passed.
		/// </summary>
		private Point secondPoint;
		private Point intersectPoint;
		private Point intersectPointSecondPart;
		/// <summary>
		/// Temporary helper beam between the two picked points, inserted by ComputeHelpPoints and
		/// deleted by deleteTempBeam. GetCCPVertRotation reads its end points for the vertical
		/// positions and for direction options 4 and 5.
		/// </summary>
		public static Beam slabSideLineBeam;
		/// <summary>
		/// Temporary helper beam along a slab edge, inserted by ComputeSlabSideBeamForCuts.
		/// CreateSlabCuts and CreateFitting take their cut lines from its ends, and deleteTempBeam
		/// removes it.
		/// </summary>
		public static Beam slabSideBeamForCuts;
		/// <summary>
		/// X extent of the wall solid, not of the slab. Location system 1 uses it.
		/// </summary>
		private double lengthSlab;
		/// <summary>
		/// X extent of the slab solid. Location system 2 uses it.
		/// </summary>
		private double lengthSlabSideLineBeam;
		/// <summary>
		/// Length along X over which the connections are spread: the range of the chosen location
		/// system minus the start and end distances.
		/// </summary>
		private double lengthSlabDistribution;
		/// <summary>
		/// Number of start extra distances that are used. It is capped at MaxExtra and forced to 0
		/// when their sum is below 0.1. numberOfLoops_end does the same for the end side.
		/// </summary>
		private int numberOfLoops;
		private int numberOfLoops_end;
		/// <summary>
		/// Number of filled slots in distanceArray. It starts at 2 and grows with the start extras,
		/// the evenly spaced gaps and the end extras.
		/// </summary>
		private int numberExtraDetOnsiteSlab;
		/// <summary>
		/// Length left for evenly spaced gaps after the start and end extras.
		/// lengthExtraDistanceOnsite holds one such gap.
		/// </summary>
		private double lengthExtraDistanceWhole;
		private double lengthExtraDistanceStart;
		private double lengthExtraDistanceEnd;
		private double lengthExtraDistanceOnsite;
		/// <summary>
		/// Point at the middle of the slab X range on the main distribution line. erAn and uAn are
		/// the same point on the first and second extra lines, and they stay null unless
		/// distribLineNumber reaches 1 or 2.
		/// </summary>
		private Point sAn;
		private Point erAn;
		private Point uAn;
		private int[] partialStatus = new int[AppResources.NoExtra + 1];
		/// <summary>
		/// Start and end extra distances parsed from the settings text. Only the first
		/// numberOfLoops and numberOfLoops_end entries are placed into distanceArray.
		/// </summary>
		private List<double> extraDistanceStart = new List<double>();
		private List<double> extraDistanceEnd = new List<double>();
		private int[] mirrorIndxArray = new int[AppResources.NoExtra];
		/// <summary>
		/// Slot 0 holds the absolute start X and the following slots hold gap lengths. Start
		/// extras and end extras are each capped at MaxExtra and the evenly spaced gaps at
		/// MaxExtra + 1, so three times MaxExtra plus two slots bound the array.
		/// </summary>
		private double[] distanceArray = new double[3 * AppResources.MaxExtra + 2];
		private double[] distanceArray1 = new double[3 * AppResources.MaxExtra];
		private double[] distanceArray2 = new double[3 * AppResources.MaxExtra];
		private Tekla.Structures.Geometry3d.Point[] PointAnchDis = new Point[AppResources.NoPoint];
		/// <summary>
		/// Start and/or end position of the distribution, chosen by leftRight. Each position is
		/// repeated once per distribution line, with that line's Z.
		/// </summary>
		private List<Point> mPoints = new List<Point>();
		/// <summary>
		/// Interior positions only, taken from the full gap sequence before the leftRight trimming.
		/// </summary>
		private List<Point> mPoints_line1 = new List<Point>();
		/// <summary>
		/// Every position after the leftRight trimming, in position order, with one point per
		/// distribution line at each position.
		/// </summary>
		private List<Point> mPoints_line2 = new List<Point>();
		// Add points for extra distri lines
		private List<Point> mPoints1 = new List<Point>();
		/// <summary>
		/// Positions from distanceList2 that lie strictly inside the slab X range. mPoints1 holds
		/// the same for distanceList1.
		/// </summary>
		private List<Point> mPoints2 = new List<Point>();

		/// <summary>
		/// Leaves data and model null, so the working methods need an instance built by the other
		/// constructor.
		/// </summary>
		public PartsConnection()
		{
		}

		/// <summary>
		/// Stores the settings, model and text source, and clears the point fields so that
		/// ComputeHelpPoints has to fill them.
		/// </summary>
		public PartsConnection(ref StructuresDataPlugin _data, ref Tekla.Structures.Model.Model _model, PrivoRix localization)
		{
			data = _data;
			model = _model;
			this.localization = localization;
			firstPoint = null;
			secondPoint = null;
			intersectPoint = null;
			intersectPointSecondPart = null;
		}

		/// <summary>
		/// Calculating the intersect point on the slab side between the wall side face and the slab.
		/// Creating a beam for create cc parts phase and the cutting.
		/// </summary>
		public void ComputeHelpPoints(Part wall, Part slab, out CoordinateSystem coordWall, out Point intersectPoint, Part thirdPart = null)
		{
			// x, y and num receive the report values and are reused for the third part.
			double x = 0.0;
			double y = 0.0;
			double num = 0.0;
			// Select refreshes the slab before its bounding-box minimum is read. firstPoint
			// becomes the corner with the smallest X, Y and Z.
			slab.Select();
			slab.GetReportProperty("BOUNDING_BOX_MIN_X", ref x);
			slab.GetReportProperty("BOUNDING_BOX_MIN_Y", ref y);
			slab.GetReportProperty("BOUNDING_BOX_MIN_Z", ref num);
			// ziso is the midpoint of the two picked points. It is the base for the probe point
			// below and for the returned intersectPoint.
			Point ziso = MidPoint(data.firstPoint, data.secondPoint);
			firstPoint = new Point(x, y, num);
			if (thirdPart != null)
			{
				thirdPart.Select();
				thirdPart.GetReportProperty("BOUNDING_BOX_MIN_X", ref x);
				thirdPart.GetReportProperty("BOUNDING_BOX_MIN_Y", ref y);
				thirdPart.GetReportProperty("BOUNDING_BOX_MIN_Z", ref num);
				secondPoint = new Point(x, y, num);
			}
			wall.Select();
			// cs keeps the wall's own axes. coordWall is provisional here; the method assigns it
			// again several times and replaces it for good near its end.
			CoordinateSystem cs = wall.GetCoordinateSystem();
			coordWall = cs;
			// Direction of the picked slab line, scaled to length 1000 so it can be compared with
			// the 1000-long axis vectors below.
			Vector axisXofSlabBeam = new Vector(data.secondPoint - data.firstPoint);
			axisXofSlabBeam.Normalize(1000.0);
			// set_plane is reused for several plane changes in this method, and each Begin is
			// paired with its own End.
			SetPlane set_plane = new SetPlane(model);
			Vector vector;
			set_plane.AddPoints(ziso);
			vector = null;
			coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, vector);

			// z offset to points
			set_plane.Begin(cs);
			Vector offsetZ = new Vector(0.0, 0.0, 100.0);
			Solid solidWall = wall.GetSolid();
			Point maxPointofWall = solidWall.MaximumPoint;
			set_plane.AddPoints(offsetZ, maxPointofWall);
			set_plane.End();
			vector = null;
			// Snaps the slab line to the global axis of its largest component, so (980, 200, 0)
			// becomes (1000, 0, 0). When two components tie in size, no branch matches and the
			// unsnapped direction is kept.
			if (Compare.GT(System.Math.Abs(axisXofSlabBeam.X), System.Math.Abs(axisXofSlabBeam.Y)) && Compare.GT(System.Math.Abs(axisXofSlabBeam.X), System.Math.Abs(axisXofSlabBeam.Z)))
			{
				axisXofSlabBeam = new Vector(1000.0, 0.0, 0.0);
			}
			else if (Compare.GT(System.Math.Abs(axisXofSlabBeam.Y), System.Math.Abs(axisXofSlabBeam.X)) && Compare.GT(System.Math.Abs(axisXofSlabBeam.Y), System.Math.Abs(axisXofSlabBeam.Z)))
			{
				axisXofSlabBeam = new Vector(0.0, 1000.0, 0.0);
			}
			else if (Compare.GT(System.Math.Abs(axisXofSlabBeam.Z), System.Math.Abs(axisXofSlabBeam.Y)) && Compare.GT(System.Math.Abs(axisXofSlabBeam.Z), System.Math.Abs(axisXofSlabBeam.X)))
			{
				axisXofSlabBeam = new Vector(0.0, 0.0, 1000.0);
			}
			// The wall axes are scaled to 1000 as well, so the Equals tests against the snapped
			// axis can succeed.
			cs.AxisX.Normalize(1000.0);
			cs.AxisY.Normalize(1000.0);
			// For a plate wall, the Y axis candidate is the offset vector minus the wall origin.
			// When the snapped axis already equals that vector, the wall X axis is used instead.
			if (wall is ContourPlate)
			{
				if (axisXofSlabBeam.Equals(cs.AxisX))
				{
					vector = new Vector(offsetZ - cs.Origin);
				}
				else if (axisXofSlabBeam.Equals(new Vector(offsetZ - cs.Origin)))
				{
					vector = cs.AxisX;
				}
				if (vector != null)
				{
					coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, vector);
				}
				else
				{
					coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, new Vector(offsetZ - cs.Origin));
				}
			}
			else
			{
				// Any wall that is not a ContourPlate is read as a Beam. The Y candidate is the
				// wall axis other than the one the snapped direction equals.
				Beam beam = wall as Beam;
				if (axisXofSlabBeam.Equals(cs.AxisY))
				{
					vector = cs.AxisX;
				}
				else if (axisXofSlabBeam.Equals(cs.AxisX))
				{
					vector = cs.AxisY;
				}

				// Without a matching axis, columns and strip footings fall back to the wall X axis
				// and other beams fall back to the wall Y axis.
				if (beam.Type == Beam.BeamTypeEnum.COLUMN || beam.Type == Beam.BeamTypeEnum.STRIP_FOOTING)
				{
					if (vector != null)
					{
						coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, vector);
					}
					else
					{
						coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, cs.AxisX);
					}
				}
				else if (vector != null)
				{
					coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, vector);
				}
				else
				{
					coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, cs.AxisY);
				}
			}

			// point2 is a probe 2 units from ziso along coordWall's Y axis. It is used to find a
			// side of ziso that lies outside the wall.
			vector = coordWall.AxisY;
			vector.Normalize(2.0);
			Point point2 = new Point(ziso + vector);

			// Calculating the perpendicular dimension from the face of the wall to the slab.
			CoordinateSystem slabCs = slab.GetCoordinateSystem();
			SetPlane set_plane1 = new SetPlane(model);
			set_plane1.AddPoints(ziso);
			set_plane1.AddPoints(point2);
			// The probe is tested in a plane at ziso with the slab's axes. ziso and point2 are
			// registered with set_plane1 before Begin.
			set_plane1.Begin(ziso, slabCs.AxisX, slabCs.AxisY);
			solidWall = wall.GetSolid();
			Point maxPointK = solidWall.MaximumPoint;
			Point minPointK = solidWall.MinimumPoint;
			Solid solidSlab = slab.GetSolid();
			double value = 2.0;
			bool flag = false;
			// If any nonzero probe coordinate falls inside the wall's box range on that axis,
			// other probes are tried. First comes (2,2,2) from ziso, then 100 along +X, +Y or +Z,
			// whichever axis leaves the box first.
			if ((Compare.NZ(point2.X) && Compare.LT(point2.X, maxPointK.X) && Compare.GT(point2.X, minPointK.X)) || (Compare.NZ(point2.Y) && Compare.LT(point2.Y, maxPointK.Y) && Compare.GT(point2.Y, minPointK.Y)) || (Compare.NZ(point2.Z) && (Compare.LT(point2.Z, maxPointK.Z) && Compare.GT(point2.Z, minPointK.Z))))
			{
				flag = true;
				point2 = new Point(ziso + new Vector(value, value, value));
				if (Compare.GT(point2.X, maxPointK.X) || Compare.LT(point2.X, minPointK.X))
				{
					point2 = new Point(ziso + new Vector(100.0, 0.0, 0.0));
				}
				else if (Compare.GT(point2.Y, maxPointK.Y) || Compare.LT(point2.Y, minPointK.Y))
				{
					point2 = new Point(ziso + new Vector(0.0, 100.0, 0.0));
				}
				else if (Compare.GT(point2.Z, maxPointK.Z) || Compare.LT(point2.Z, minPointK.Z))
				{
					point2 = new Point(ziso + new Vector(0.0, 0.0, 100.0));
				}
				else
				{
					// Negates the probe's own coordinates and retries the three axes with -100
					// offsets. If none of them leaves the box, flag is cleared and the direction
					// from coordWall's Y axis is kept.
					point2.X *= -1.0;
					point2.Y *= -1.0;
					point2.Z *= -1.0;
					if (Compare.GT(point2.X, maxPointK.X) || Compare.LT(point2.X, minPointK.X))
					{
						point2 = new Point(ziso + new Vector(-100.0, 0.0, 0.0));
					}
					else if (Compare.GT(point2.Y, maxPointK.Y) || Compare.LT(point2.Y, minPointK.Y))
					{
						point2 = new Point(ziso + new Vector(0.0, -100.0, 0.0));
					}
					else if (Compare.GT(point2.Z, maxPointK.Z) || Compare.LT(point2.Z, minPointK.Z))
					{
						point2 = new Point(ziso + new Vector(0.0, 0.0, -100.0));
					}
					else
					{
						flag = false;
					}
				}
			}
			set_plane1.AddPoints(point2);
			set_plane1.End();
			// With a probe outside the wall, the helper Y axis points from ziso toward it.
			// Otherwise it stays along the provisional Y axis, rescaled from length 2 to 1000.
			if (flag)
			{
				vector = new Vector(point2 - ziso);
			}
			vector.Normalize(1000.0);
			// Final helper system: the wall origin, the snapped slab direction as X and the chosen
			// direction as Y. This is the coordWall that later methods pass back into
			// GetCCPVertRotation.
			coordWall = new CoordinateSystem(cs.Origin, axisXofSlabBeam, vector);

			set_plane.AddPoints(data.firstPoint, data.secondPoint);
			set_plane.Begin(coordWall);
			// The helper beam always runs from the picked point with the smaller X to the other
			// one. Equal X values take the else branch.
			if (data.firstPoint.X < data.secondPoint.X)
			{
				slabSideLineBeam = new Beam(data.firstPoint, data.secondPoint);
			}
			else
			{
				slabSideLineBeam = new Beam(data.secondPoint, data.firstPoint);
			}
			// Profile and class are set before Insert. The beam serves only as a geometric
			// reference until deleteTempBeam removes it.
			slabSideLineBeam.Profile.ProfileString = ("SB20x20");
			slabSideLineBeam.Class = ("2");
			slabSideLineBeam.Insert();
			set_plane.AddModelObjects(slabSideLineBeam);
			set_plane.End();
			// Both the out point and the field receive a copy of ziso, the midpoint of the picked
			// points.
			intersectPoint = new Point(ziso);
			this.intersectPoint = intersectPoint;
			if (thirdPart != null)
			{
				// When a third part is given, the same midpoint is also stored for it.
				intersectPointSecondPart = new Point(ziso);
			}
		}


		/// <summary>
		/// Moving the coordinate system of help beam to a level so that slab and ccparts at same level.
		/// </summary>
		public void MoveCoordSystem(Part wall, Part slab, Point intersectPoint, out Point newOrigin)
		{
			// Local system at intersectPoint with axes parallel to the current X and Y, so in it
			// the origin (0,0,0) is intersectPoint itself.
			CoordinateSystem curSys = new CoordinateSystem(new Point(intersectPoint), new Vector(1000.0, 0.0, 0.0), new Vector(0.0, 1000.0, 0.0));
			this.intersectPoint = intersectPoint;
			SetPlane set_plane = new SetPlane(model);
			set_plane.Begin(curSys);
			CoordinateSystem coordinateSystem = new CoordinateSystem(new Point(0.0, 0.0, 0.0), new Vector(1000.0, 0.0, 0.0), new Vector(0.0, 1000.0, 0.0));
			newOrigin = coordinateSystem.Origin;
			// Only Z is shifted, by data.topOffsetVal. For example, 50 gives Z = -50 for a slab
			// mostly below zero and Z = 50 otherwise. newOrigin is registered with set_plane
			// before End.
			Compute_CCP_Level(wall, slab, ref newOrigin);
			set_plane.AddPoints(newOrigin);
			set_plane.End();
		}

		/// <summary>
		/// Computing the CCP level as per parameter given.
		/// </summary>
		private void Compute_CCP_Level(Part part1, Part part2, ref Point newOrigin)
		{
			// The sign of the shift follows IsSlabInMinusZ for the slab argument: minus Z lowers
			// the origin, otherwise it is raised.
			bool flag = IsSlabInMinusZ(part2);
			part1.GetSolid();
			if (flag)
			{
				// Partial above.
				newOrigin.Z -= data.topOffsetVal;
			}
			else
			{
				// Partial below.
				newOrigin.Z += data.topOffsetVal;
			}
		}

		/// <summary>
		///  Computing the anchor distribution in X
		/// </summary>
		public void ComputeAnchorDistributionInX(Part wall, Part slab)
		{
			// Z of the main distribution line is the joint distance made negative, so jointDisVal
			// 30 gives Z = -30. Every point list below uses this value for its first line.
			double value = data.jointDisVal * (-1.0);
			double value1 = 0.0;
			double value2 = 0.0;
			double value3 = 0.0;
			double pointY = 0.0;
			double valueDist = 0.0;
			double distance = 0.0;
			double distance2 = 0.0;
			List<double> distance_2 = new List<double>();
			//---------------------2nd Distribution Line----------------
			// Taking the data value for the Line Number
			if (data.distribLineNumber > 0)
			{
				// The default Z of the first extra line is DistribLineOffset past the main line.
				pointY = value + AppResources.DistribLineOffset;
				distance_2 = new List<double>();
				// limit is used as the count of parsed offsets. The first offset is measured from
				// the main line and the second from the first extra line, so value -30 with
				// offsets 40 and 60 gives lines at 10 and 70.
				int limit = Input.ParseFloatList(data.distribLineOffset, ref distance_2);
				if (limit > 0)
				{
					pointY = value + distance_2[0];
					if (data.distribLineNumber == 2)
					{
						if (limit >= 2)
						{
							valueDist = pointY + distance_2[1];
						}
						else
						{
							valueDist = pointY + AppResources.DistribLineOffset;
						}
					}
				}
				else if (data.distribLineNumber == 2)
				{
					// Without parsed offsets, each extra line sits DistribLineOffset past the
					// previous one.
					valueDist = pointY + AppResources.DistribLineOffset;
				}
			}
			//---------------------2nd Distribution Line----------------
			Solid solidWall = wall.GetSolid();
			Solid solid = slab.GetSolid();
			// Wall X range: distance is its minimum, value2 its maximum and value3 its middle.
			distance = solidWall.MinimumPoint.X;
			value2 = solidWall.MaximumPoint.X;
			value3 = (solidWall.MinimumPoint.X + solidWall.MaximumPoint.X) / 2.0;
			double minVal;
			SetPlane set_plane2 = new SetPlane(model);
			set_plane2.AddModelObjects(slab);
			// The slab box is read in the slab's own plane, and its two corners are registered
			// with set_plane2 before End.
			set_plane2.Begin(slab.GetCoordinateSystem());
			slab.Select();
			Point maximumPoint;
			Point minimumPoint;
			solid = slab.GetSolid();
			minimumPoint = solid.MinimumPoint;
			maximumPoint = solid.MaximumPoint;
			set_plane2.AddPoints(new Point[]
			{
				maximumPoint,
				minimumPoint
			});
			set_plane2.End();
			// Orders the slab X range so that minVal is the smaller and distance2 the larger X,
			// whichever corner each value came from.
			if (Compare.LT(maximumPoint.X, minimumPoint.X))
			{
				minVal = maximumPoint.X;
				distance2 = minimumPoint.X;
			}
			else
			{
				minVal = minimumPoint.X;
				distance2 = maximumPoint.X;
			}
			// span is the slab's middle X. Location system 6 uses it.
			double span = (minVal + distance2)/2.0;
			// lengthSlab is the wall's X extent and lengthSlabSideLineBeam the slab's X extent.
			lengthSlab = System.Math.Abs(value2 - distance);
			lengthSlabSideLineBeam = System.Math.Abs(distance2 - minVal);
			// numberOfLoops is the count of parsed start extras. The sum below covers every parsed
			// value, including any beyond the MaxExtra cap applied afterwards.
			numberOfLoops = Input.ParseFloatList(data.extraDistStart, ref extraDistanceStart);
			// Summation of all extra distances on the start side of the slab
			lengthExtraDistanceStart = 0;
			for (int i = 0; i < extraDistanceStart.Count; i++)
			{
				lengthExtraDistanceStart += extraDistanceStart[i];
			}

			if (numberOfLoops > AppResources.MaxExtra)
			{
				numberOfLoops = AppResources.MaxExtra;
			}
			// A sum below 0.1, as from an empty or all-zero list, switches the start extras off
			// completely.
			if (lengthExtraDistanceStart < 0.1)
			{
				lengthExtraDistanceStart = 0;
				numberOfLoops = 0;
			}
			// The count of evenly spaced details is clamped into 0..MaxExtra and written back into
			// data.
			if (data.numberExtraDet < 0)
			{
				data.numberExtraDet = 0;
			}
			else if (data.numberExtraDet > AppResources.MaxExtra)
			{
				data.numberExtraDet = AppResources.MaxExtra;
			}

			// End extras are parsed, summed, capped and switched off in the same way as the start
			// extras.
			numberOfLoops_end = Input.ParseFloatList(data.extraDistEnd, ref extraDistanceEnd);
			// Summation of all extra distances on the end side of the slab
			lengthExtraDistanceEnd = 0;
			for (int i = 0; i < extraDistanceEnd.Count; i++)
			{
				lengthExtraDistanceEnd += extraDistanceEnd[i];
			}
			if (numberOfLoops_end > AppResources.MaxExtra)
			{
				numberOfLoops_end = AppResources.MaxExtra;
			}
			if (lengthExtraDistanceEnd < 0.1)
			{
				lengthExtraDistanceEnd = 0;
				numberOfLoops_end = 0;
			}
			// Deciding the allowable distribution length as per the locationSystem.
			if (data.locationSystem == 0)
			{
				double minVal1;
				double minVal2;
				// System 0 uses the overlap of the wall and slab X ranges and swaps the ends when
				// they do not overlap. For example, wall 0..3000, slab 500..4000, distStart 100
				// and distEnd 200 give length 2200 and start X 600.
				if (minVal > distance)
				{
					minVal1 = minVal;
				}
				else
				{
					minVal1 = distance;
				}
				if (distance2 < value2)
				{
					minVal2 = distance2;
				}
				else
				{
					minVal2 = value2;
				}
				if (minVal2 < minVal1)
				{
					double temp2;
					double temp1 = minVal2;
					temp2 = minVal1;
					minVal1 = temp1;
					minVal2 = temp2;
				}
				lengthSlabDistribution = System.Math.Abs(minVal2 - minVal1) - data.distStart - data.distEnd;
				// Each location system turns data.distStart from a relative distance into an
				// absolute start X. Calling this method again on the same data shifts it a second
				// time.
				data.distStart = minVal1 + data.distStart;
			}
			else if (data.locationSystem == 1)
			{
				// System 1 spreads over the wall X range.
				lengthSlabDistribution = lengthSlab - data.distStart - data.distEnd;
				data.distStart = data.distStart + distance;
			}
			else if (data.locationSystem == 2)
			{
				// System 2 spreads over the slab X range.
				lengthSlabDistribution = lengthSlabSideLineBeam - data.distStart - data.distEnd;
				data.distStart = data.distStart + minVal;
			}
			else if (data.locationSystem == 3)
			{
				// System 3 runs from the wall's minimum X to the slab's maximum X.
				lengthSlabDistribution = (distance2 - distance) - data.distStart - data.distEnd;
				data.distStart = data.distStart + distance;
			}
			else if (data.locationSystem == 4)
			{
				// System 4 runs from the slab's minimum X to the wall's maximum X.
				lengthSlabDistribution = (value2 - minVal) - data.distStart - data.distEnd;
				data.distStart = minVal + data.distStart;
			}
			else if (data.locationSystem == 5)
			{
				// System 5 centres on the wall middle. The length is distStart + distEnd, and the
				// start lies distStart before value3.
				lengthSlabDistribution = (data.distStart + data.distEnd);
				data.distStart = (value3 - data.distStart);
			}
			else if (data.locationSystem == 6)
			{
				// System 6 works the same way around the slab's middle span.
				lengthSlabDistribution = (data.distStart + data.distEnd);
				data.distStart = (span - data.distStart);
			}
			// A location system outside 0..6 leaves the length and distStart as they were. What
			// remains after the extras is split into numberExtraDet + 1 equal gaps, so 2200 - 200
			// - 0 with 3 details gives gaps of 500.
			lengthExtraDistanceWhole = lengthSlabDistribution - lengthExtraDistanceStart - lengthExtraDistanceEnd;
			lengthExtraDistanceOnsite = lengthExtraDistanceWhole / (data.numberExtraDet + 1);
			// Slot 0 is the start X. Slot 1 first holds the whole length for the end points below
			// and is then overwritten by the first gap. Counting starts at 2 for these two slots.
			numberExtraDetOnsiteSlab = 2;
			distanceArray[0] = data.distStart;
			distanceArray[1] = lengthSlabDistribution;
			// leftRight 0 or 2 places a point at the start, and 0 or 1 places one at the end. Each
			// point is repeated on every distribution line.
			if (data.leftRight == 0 || data.leftRight == 2)
			{
				mPoints.Add(new Point(distanceArray[0], 0, value));
				if (data.distribLineNumber > 0) // One Extra Distribution Line
				{
					mPoints.Add(new Point(distanceArray[0], 0, pointY));
					if (data.distribLineNumber == 2) //two Extra Distribution Line
					{
						mPoints.Add(new Point(distanceArray[0], 0, valueDist));
					}
				}
			}
			if (data.leftRight == 0 || data.leftRight == 1)
			{
				mPoints.Add(new Point(distanceArray[0] + distanceArray[1], 0, value));
				if (data.distribLineNumber > 0) // One Extra Distribution Line
				{
					mPoints.Add(new Point(distanceArray[0] + distanceArray[1], 0, pointY));
					if (data.distribLineNumber == 2) //two Extra Distribution Line
					{
						mPoints.Add(new Point(distanceArray[0] + distanceArray[1], 0, valueDist));
					}
				}
			}

			//For Create CC parts
			sAn = new Point((minVal + distance2) / 2.0, 0, value);
			if (data.distribLineNumber > 0)//One extra distribution line
			{
				erAn = new Point((minVal + distance2) / 2.0, 0, pointY);
				if (data.distribLineNumber == 2) //two Extra Distribution Line
				{
					uAn = new Point((minVal + distance2) / 2.0, 0, valueDist);
				}
			}

			// Calculating each extra distance and total sum of distances.
			if (lengthExtraDistanceStart > 0.0)
			{
				// Start extras fill slots 1..numberOfLoops.
				for (int i = 0; i < numberOfLoops; i++)
				{
					distanceArray[i + 1] = extraDistanceStart[i];
				}
				numberExtraDetOnsiteSlab += numberOfLoops;
			}
			if (data.numberExtraDet > 0.0)
			{
				// The numberExtraDet + 1 equal gaps follow directly after the start extras,
				// beginning at slot numberExtraDetOnsiteSlab - 1.
				for (int i = 0; i < data.numberExtraDet + 1; i++)
				{
					distanceArray[numberExtraDetOnsiteSlab - 1 + i] = lengthExtraDistanceOnsite;
				}
				numberExtraDetOnsiteSlab += data.numberExtraDet;
			}
			else
			{
				// Without evenly spaced details, one gap covers the whole remaining length.
				distanceArray[numberExtraDetOnsiteSlab - 1] = lengthExtraDistanceOnsite;
			}
			if (lengthExtraDistanceEnd > 0.0)
			{
				for (int i = 0; i < numberOfLoops_end; i++)
				{
					// End extras are appended after the equal gaps.
					distanceArray[numberExtraDetOnsiteSlab + i] = extraDistanceEnd[i];
				}
				numberExtraDetOnsiteSlab += numberOfLoops_end;
			}
			// Calculating the summation distance.
			double num7 = 0.0;
			for (int i = 0; i < numberExtraDetOnsiteSlab; i++)
			{
				num7 += distanceArray[i];
				if (i != 0 && i != numberExtraDetOnsiteSlab - 1)
				{
					mPoints_line1.Add(new Point(num7, 0, value));
					if (data.distribLineNumber > 0) // One Extra Distribution Line
					{
						mPoints_line1.Add(new Point(num7, 0, pointY));
						if (data.distribLineNumber == 2) //two Extra Distribution Line
						{
							mPoints_line1.Add(new Point(num7, 0, valueDist));
						}
					}
				}
			}
			// Left and right connections considerations
			if (data.leftRight == 2)
			{
				// leftRight 2 drops the last position.
				numberExtraDetOnsiteSlab--;
			}
			// leftRight 1 merges the first gap into the start, dropping the first point and
			// shifting the remaining gaps down one slot.
			if (data.leftRight == 1)
			{
				distanceArray[0] += distanceArray[1];
				for (int i = 1; i < numberExtraDetOnsiteSlab - 1; i++)
				{
					distanceArray[i] = distanceArray[i + 1];
				}
				numberExtraDetOnsiteSlab--;
			}
			// mPoints_line2 gets every position after the leftRight change. In the example,
			// leftRight 1 gives 800 to 2800 and leftRight 2 gives 600 to 2300.
			num7 = 0.0;
			for (int i = 0; i < numberExtraDetOnsiteSlab; i++)
			{
				num7 += distanceArray[i];
				mPoints_line2.Add(new Point(num7, 0, value));
				if (data.distribLineNumber > 0) // One Extra Distribution Line
				{
					mPoints_line2.Add(new Point(num7, 0, pointY));
					if (data.distribLineNumber == 2) //two Extra Distribution Line
					{
						mPoints_line2.Add(new Point(num7, 0, valueDist));
					}
				}
			}
			// Draw helping lines
			if (data.interSwitch == 1)
			{
				// The helper line is drawn at Y 0 and Z 0 between the X values of the helper
				// beam's ends.
				pelnovel.UI.DrawLine(new Point(slabSideLineBeam.StartPoint.X, 0, 0), new Point(slabSideLineBeam.EndPoint.X, 0, 0));
			}
			if (data.distriSwitch == 1)
			{
				// Points are grouped per position, one per line. Line k therefore runs from index
				// k to index Count - N + k, where N is distribLineNumber + 1, and the list must
				// hold at least N points.
				if (data.distribLineNumber == 0)
				{
					pelnovel.UI.DrawLine(mPoints_line2[0], mPoints_line2[mPoints_line2.Count - 1], pelnovel.UI.black);
				}
				else if (data.distribLineNumber == 1) // One Extra Distribution Line
				{
					pelnovel.UI.DrawLine(mPoints_line2[0], mPoints_line2[mPoints_line2.Count - 2], pelnovel.UI.black);
					pelnovel.UI.DrawLine(mPoints_line2[1], mPoints_line2[mPoints_line2.Count - 1], pelnovel.UI.black);
				}
				else //two Extra Distribution Line
				{
					pelnovel.UI.DrawLine(mPoints_line2[0], mPoints_line2[mPoints_line2.Count - 3], pelnovel.UI.black);
					pelnovel.UI.DrawLine(mPoints_line2[1], mPoints_line2[mPoints_line2.Count - 2], pelnovel.UI.black);
					pelnovel.UI.DrawLine(mPoints_line2[2], mPoints_line2[mPoints_line2.Count - 1], pelnovel.UI.black);
				}
			}

			// For the free X lists, values outside the open slab X range are dropped. These points
			// keep Y 0, and the Create methods use them as they are.
			List<double> xList1 = new List<double>();
			List<double> xList2 = new List<double>();

			Input.ParseFloatList(data.distanceList1, ref xList1);
			Input.ParseFloatList(data.distanceList2, ref xList2);

			for (int i = 0; i < xList1.Count; i++)
			{
				double tempX = xList1[i];
				if (minVal < tempX && tempX < distance2)
				{
					mPoints1.Add(new Point(tempX, 0, value));
					if (data.distribLineNumber > 0) // One Extra Distribution Line
					{
						mPoints1.Add(new Point(tempX, 0, pointY));
						if (data.distribLineNumber == 2) //two Extra Distribution Line
						{
							mPoints1.Add(new Point(tempX, 0, valueDist));
						}
					}
				}
			}

			for (int i = 0; i < xList2.Count; i++)
			{
				double tempX = xList2[i];
				if (minVal < tempX && tempX < distance2)
				{
					mPoints2.Add(new Point(tempX, 0, value));
					if (data.distribLineNumber > 0) // One Extra Distribution Line
					{
						mPoints2.Add(new Point(tempX, 0, pointY));
						if (data.distribLineNumber == 2) //two Extra Distribution Line
						{
							mPoints2.Add(new Point(tempX, 0, valueDist));
						}
					}
				}
			}
		}

		/// <summary>
		/// Creating the cc part details on the distribution points of the parts connected through CC parts.
		/// </summary>
		public void CreateCCPDetails(Part wall, Part slab, Part thirdPart, CoordinateSystem coordWall)
		{
			// Temporary beam whose start Z, read back after Select in the current plane, feeds
			// ConLength for details on plates, columns and beams. It is deleted after the loop.
			Beam beamForCenter = new Beam(new Point(0, 0, 0), new Point(100, 0, 0));
			beamForCenter.Class = "2";
			beamForCenter.Profile.ProfileString = "SB20x20";
			beamForCenter.Insert();
			SetPlane set_plane = new SetPlane(model);

			for (int i = 0; i < AppResources.NoCCPd; i++)
			{
				// Entries are skipped when they have no creation position or name, or when they
				// connect to option 3.
				if (data.ccpdCreatePos[i] == 0 || data.ccpdName[i].Length <= 0 || data.ccpdConTo[i] == 3)
				{
					continue;
				}

				// A vertical position option moves the work plane to the origin from
				// GetCCPVertRotation, with global axes. The matching End follows the point loop.
				if (data.ccpdVer[i] != 0)
				{
					Point origin = new Point();
					double cbVerRot = data.ccpdCbVerRot[i];
					GetCCPVertRotation(wall, slab, ref origin, cbVerRot, data.ccpdVer[i], coordWall);
					set_plane.Begin(origin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
				}

				// Connected part: 0 or any unlisted value means the wall, 1 the slab, and 2 the
				// third part when one is given, otherwise the wall.
				Part conToPart = wall;
				switch (data.ccpdConTo[i])
				{
					case 1:
						conToPart = slab;
						break;
					case 2:
						if (thirdPart != null)
						{
							conToPart = thirdPart;
						}
						break;
				}

				List<Point> pts = new List<Point>();

				// Start height
				conToPart.Select();
				Solid cumSolid = conToPart.GetSolid();

				double y = 0;
				// Y level from the connected part's box: position 0 takes its minimum, 1 its
				// middle and any other value its maximum, each less the height offset. For
				// example, Y -100..100 with position 1 and offset 20 gives -20.
				if (data.ccpdPos[i] == 0)
				{
					y = cumSolid.MinimumPoint.Y - data.ccpdHOffset[i];
				}
				else if (data.ccpdPos[i] == 1)
				{
					y = ((cumSolid.MaximumPoint.Y + cumSolid.MinimumPoint.Y) / 2.0) - data.ccpdHOffset[i];
				}
				else
				{
					y = cumSolid.MaximumPoint.Y - data.ccpdHOffset[i];
				}

				// The creation position picks the point list: 1 all positions, 2 the midpoints, 3
				// the ends, 5 and 6 the free lists as they are, and any other value the interior
				// positions. All but 5 and 6 have their Y replaced by y.
				if (data.ccpdCreatePos[i] == 1)
				{
					for (int j = 0; j < mPoints_line2.Count; j++)
					{
						pts.Add(new Point(mPoints_line2[j].X, y, mPoints_line2[j].Z));
					}
				}
				else if (data.ccpdCreatePos[i] == 2)
				{
					pts.Add(new Point(sAn.X, y, sAn.Z));
					if (data.distribLineNumber > 0) // One Extra Distribution Line
					{
						pts.Add(new Point(erAn.X, y, erAn.Z));
						if (data.distribLineNumber == 2) // two Extra Distribution Line
						{
							pts.Add(new Point(uAn.X, y, uAn.Z));
						}
					}
				}
				else if (data.ccpdCreatePos[i] == 3)
				{
					for (int j = 0; j < mPoints.Count; j++)
					{
						pts.Add(new Point(mPoints[j].X, y, mPoints[j].Z));
					}
				}
				else if (data.ccpdCreatePos[i] == 5)
				{
					pts.AddRange(mPoints1);
				}
				else if (data.ccpdCreatePos[i] == 6)
				{
					pts.AddRange(mPoints2);
				}
				else
				{
					for (int j = 0; j < mPoints_line1.Count; j++)
					{
						pts.Add(new Point(mPoints_line1[j].X, y, mPoints_line1[j].Z));
					}
				}

				for (int j = 0; j < pts.Count; j++)
				{
					WorkPlaneHandler wph = model.GetWorkPlaneHandler();
					// The current transformation plane is saved and restored after each point,
					// because the wall case below replaces it.
					TransformationPlane currentTransform = wph.GetCurrentTransformationPlane();

					// If cc part with respect to wall then calculate the middle point of the part and then create the cc part
					if (data.ccpdConTo[i] == 0)
					{
						conToPart.Select();
						Solid temp1 = conToPart.GetSolid();
						Point conPt = new Point(pts[j].X,
							(temp1.MaximumPoint.Y + temp1.MinimumPoint.Y) / 2,
							(temp1.MaximumPoint.Z + temp1.MinimumPoint.Z) / 2);
						wph.SetCurrentTransformationPlane(new TransformationPlane(conPt, new Vector(1000.0, 0.0, 0.0),
							new Vector(0.0, 1000.0, 0.0)));
					}

					// Up vector options: 1 +Z, 2 -Z, 3 -X, 4 +X, 6 -Y; 5, 0 and any other value
					// give +Y.
					Vector orientation = new Vector(0, 1000, 0);
					if (data.ccpdOrientation[i] != 0)
					{
						if (data.ccpdOrientation[i] == 4)
						{
							orientation = new Vector(1000.0, 0.0, 0.0); // Horizontal orientation
						}
						else if (data.ccpdOrientation[i] == 3)
						{
							orientation = new Vector(-1000.0, 0.0, 0.0);
						}
						else if (data.ccpdOrientation[i] == 5)
						{
							orientation = new Vector(0.0, 1000.0, 0.0);
						}
						else if (data.ccpdOrientation[i] == 6)
						{
							orientation = new Vector(0.0, -1000.0, 0.0);
						}
						else if (data.ccpdOrientation[i] == 1)
						{
							orientation = new Vector(0.0, 0.0, 1000.0);
						}
						else if (data.ccpdOrientation[i] == 2)
						{
							orientation = new Vector(0.0, 0.0, -1000.0);
						}
					}

					// This name is placed as a component through CircularCCP, using only the
					// point's X and Y.
					if (data.ccpdName[i] == "ConCCPJointCircular")
					{
						// Create Circular Joint
						CircularCCP(data.ccpdFile[i], pts[j].X, conToPart, pts[j].Y, data.ccpdName[i]);
					}
					else if (JointPartGenerator(data.ccpdName[i]))
					{
						// Other names become details only when the catalog lists them as
						// single-part or welding components. Otherwise a prompt names the entry.
						Detail ccp1 = new Detail();
						ccp1.Name = data.ccpdName[i];
						ccp1.Number = -1;
						int number;
						// A numeric name is also used as the detail number; otherwise -1 is kept.
						bool parse = Int32.TryParse(data.ccpdName[i], out number);
						if (parse)
						{
							ccp1.Number = number;
						}
						ccp1.LoadAttributesFromFile(data.ccpdFile[i]);
						ccp1.PositionType = PositionTypeEnum.MIDDLE_PLANE;
						ccp1.UpVector = orientation;
						ccp1.SetPrimaryObject(conToPart);
						ccp1.SetReferencePoint(pts[j]);
						ccp1.AutoDirectionType = AutoDirectionTypeEnum.AUTODIRECTION_JOINT_AXIS;

						Beam beam = conToPart as Beam;
						// Beams of types other than column and beam take the point's Y and X as
						// attributes. Plates, columns and beams take y and the temporary beam's
						// start Z.
						if (beam != null && beam.Type != Beam.BeamTypeEnum.COLUMN && beam.Type != Beam.BeamTypeEnum.BEAM)
						{
							ccp1.SetAttribute("ccp_startpoint_z", pts[j].Y);
							ccp1.SetAttribute("ConLength", pts[j].X);
						}
						else
						{
							ccp1.SetAttribute("ccp_startpoint_z", y);
							beamForCenter.Select();
							ccp1.SetAttribute("ConLength", beamForCenter.StartPoint.Z);
						}

						bool iD = ccp1.Insert();
						if (!iD)
						{
							Operation.DisplayPrompt(localization.GetText("PLEASEREAD007") + ccp1.Name);
						}
					}
					else
					{
						Operation.DisplayPrompt(localization.GetText("PLEASEREAD008") + " " + data.ccpdName[i]);
					}

					wph.SetCurrentTransformationPlane(currentTransform);
				}

				if (data.ccpdVer[i] != 0)
				{
					set_plane.End();
				}
			}
			// The temporary centre beam is removed once every entry has been handled.
			beamForCenter.Delete();
		}

		//Function which used to create the circular CCP.
		private void CircularCCP(string circlefile, double pointx, Part conTo, double pointy, string cCPJointName)
		{
			// The catalog is scanned for the number of the component with the given name, and -1
			// is used when none matches.
			List<ComponentItem> components = FindComponent();
			ComponentInput input = new ComponentInput();
			// The input is the connected part plus a one-point polygon at the given X and Y.
			Point point = new Point(pointx, pointy);
			Polygon contourPoints1 = new Polygon();
			contourPoints1.Points.Add(point);
			input.AddInputObject(conTo);
			input.AddInputPolygon(contourPoints1);
			Component circ1 = new Component(input);
			circ1.Name = cCPJointName;
			circ1.Number = FindComponentNumber(components, cCPJointName);
			circ1.LoadAttributesFromFile(circlefile);
			// A failed insert shows a message box instead of a status prompt.
			if (!circ1.Insert())
			{
				MessageBox.Show("Problem in Creating Connection");
			}
		}

		// Finding component with the given name and return its number.
		private int FindComponentNumber(List<ComponentItem> list, string item)
		{
			// Returns the number of the first item whose name matches exactly, or -1 when the list
			// has none.
			int number = -1;
			foreach (ComponentItem a in list)
			{
				if (a.Name == item)
				{
					number = a.Number;
					break;
				}
			}
			return number;
		}


		//Finding the availabe component
		private List<ComponentItem> FindComponent()
		{
			CatalogHandler catalog = new CatalogHandler();
			ComponentItemEnumerator componentItems = catalog.GetComponentItems();
			catalog.GetMaterialItems();
			// Every non-null catalog component item is collected. An exception while reading one
			// item only skips that item.
			List<ComponentItem> aComp = new List<ComponentItem>(componentItems.GetSize());
			while (componentItems.MoveNext())
			{
				try
				{
					if (componentItems.Current != null)
					{
						aComp.Add(componentItems.Current);
					}
				}
				catch
				{
				}
			}
			return aComp;
		}

		// Whether the component should be created as a detail
		private bool JointPartGenerator(string item)
		{
			CatalogHandler catalog = new CatalogHandler();
			ComponentItemEnumerator getAComponentItems = catalog.GetComponentItems();
			// A positive number parsed from item is matched against item numbers; otherwise the
			// text is matched against names.
			int number = 0;
			Int32.TryParse(item, out number);
			ComponentItem.ComponentTypeEnum type = default(ComponentItem.ComponentTypeEnum);
			while (getAComponentItems.MoveNext())
			{
				if (number > 0)
				{
					if (getAComponentItems.Current.Number == number)
					{
						type = getAComponentItems.Current.Type;
						break;
					}
				}
				else if (getAComponentItems.Current.Name == item)
				{
					type = getAComponentItems.Current.Type;
					break;
				}
			}
			// If no item matched, type keeps default(ComponentTypeEnum) and is tested as it is.
			// Only single-part and welding types return true.
			return type == ComponentItem.ComponentTypeEnum.SINGLE_PART || type == ComponentItem.ComponentTypeEnum.WELDING;
		}

		/// <summary>
		/// Computing the CCP vertical position on the slab side line as per parameter given.
		/// </summary>
		private void GetCCPVertRotation(Part part1, Part part2, ref Point origin, double rot, int iPos,
			CoordinateSystem coordWall)
		{
			part1.Select();
			Vector vector = null;
			// Option 2 always yields +Z, so for a positive rot, vector becomes (0, 0, rot) after
			// the rescale below.
			GetCCPVertRotation(part1, part2, ref vector, 2, coordWall);
			part1.Select();

			// The helper beam's ends are ordered so that lowPoint has the smaller Z.
			Point lowPoint = slabSideLineBeam.StartPoint;
			Point highPoint = slabSideLineBeam.EndPoint;
			if (lowPoint.Z > highPoint.Z)
			{
				Point temp = new Point(highPoint);
				highPoint = new Point(lowPoint);
				lowPoint = new Point(temp);
			}
			vector.Normalize(rot);

			// Position 1 is rot above the low end, 2 is rot below the midpoint and 3 is rot below
			// the high end. With ends at Z 0 and 300 and rot 50 this gives 50, 100 and 250. Other
			// values leave origin as passed.
			if (iPos == 1)
			{
				origin.X = lowPoint.X + vector.X;
				origin.Y = lowPoint.Y + vector.Y;
				origin.Z = lowPoint.Z + vector.Z;
			}
			else if (iPos == 2)
			{
				origin.X = (lowPoint.X + highPoint.X) / 2.0 - vector.X;
				origin.Y = (lowPoint.Y + highPoint.Y) / 2.0 - vector.Y;
				origin.Z = (lowPoint.Z + highPoint.Z) / 2.0 - vector.Z;
			}
			else if (iPos == 3)
			{
				origin.X = highPoint.X - vector.X;
				origin.Y = highPoint.Y - vector.Y;
				origin.Z = highPoint.Z - vector.Z;
			}
		}

		// Creating CC Parts
		public void CreateCCPParts(Part wall, Part slab, Part thirdPart, CoordinateSystem coordWall)
		{
			List<Component> compList = new List<Component>();
			List<int> intList = new List<int>();
			List<Part> onPart = new List<Part>();
			// Vertical probe line through the slab's minimum X and Y, reaching 5000 below and
			// above the slab box.
			Point minPointS = slab.GetSolid().MinimumPoint;
			Point maxPointS = slab.GetSolid().MaximumPoint;
			Point newPoint4 = new Point(minPointS.X, minPointS.Y, minPointS.Z - 5000);
			Point newPoint5 = new Point(minPointS.X, minPointS.Y, maxPointS.Z + 5000);

			SetPlane set_plane = new SetPlane(model);
			for (int tat = 0; tat < AppResources.NoCCP; tat++)
			{
				if (data.ccppName[tat].Length > 0 && data.ccppCreatePos[tat] != 0)
				{
					if (data.ccppVer[tat] != 0)
					{
						Point origin = new Point();
						double cbVerRot = data.ccppCbVerRot[tat];

						// int.MinValue marks an offset to be measured from the wall. Option 1
						// takes the distance between the last two wall hits, 2 the negated Z of
						// the second-last hit and 3 the distance from the first hit to the
						// second-last. With fewer than two hits, 0 is written into data and used.
						if (Compare.EQ(cbVerRot, int.MinValue))
						{
							ArrayList wallIntersections = wall.GetSolid().Intersect(newPoint5, newPoint4);
							if (wallIntersections.Count > 1)
							{
								if (data.ccppVer[tat] == 1)
								{
									cbVerRot = Tekla.Structures.Geometry3d.Distance.PointToPoint(
										wallIntersections[wallIntersections.Count - 1] as Point,
										wallIntersections[wallIntersections.Count - 2] as Point);
								}
								else if (data.ccppVer[tat] == 2)
								{
									cbVerRot = 0 - (wallIntersections[wallIntersections.Count - 2] as Point).Z;
								}
								else if (data.ccppVer[tat] == 3)
								{
									cbVerRot = Tekla.Structures.Geometry3d.Distance.PointToPoint(wallIntersections[0] as Point,
										wallIntersections[wallIntersections.Count - 2] as Point);
								}
							}
							else
							{
								data.ccppCbVerRot[tat] = 0;
								cbVerRot = data.ccppCbVerRot[tat];
							}
						}

						GetCCPVertRotation(wall, slab, ref origin, cbVerRot, data.ccppVer[tat], coordWall);
						set_plane.Begin(origin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
					}
					Part conToPart = wall;
					switch (data.ccppConTo[tat])
					{
						case 1:
							conToPart = slab;
							break;
						case 2:
							if (thirdPart != null)
							{
								conToPart = thirdPart;
							}
							break;
					}


					List<Point> pts = new List<Point>();
					// Start height
					Solid cumSolid = slab.GetSolid();
					// Here the Y level comes from the slab box, whatever part the component
					// connects to.
					double y = 0.0;
					if (data.ccppPos[tat] == 0)
					{
						y = cumSolid.MinimumPoint.Y - data.ccppHOffset[tat];
					}
					else if (data.ccppPos[tat] == 1)
					{
						y = ((cumSolid.MaximumPoint.Y + cumSolid.MinimumPoint.Y) / 2) - data.ccppHOffset[tat];
					}
					else
					{
						y = cumSolid.MaximumPoint.Y - data.ccppHOffset[tat];
					}

					Vector direction = null;
					// direction is the offset from each component's first input point to its
					// second, with length 100. mirrorDirection differs from it only when mirroring
					// is on.
					GetCCPVertRotation(wall, slab, ref direction, data.ccppDirection[tat], coordWall);
					Vector mirrorDirection = new Vector(direction);
					if (data.mirrorCcpp[tat] == 1)
					{
						GetCCPVertRotation(wall, slab, ref mirrorDirection, data.mirrorDirCcpp[tat], coordWall);
					}

					if (data.ccppCreatePos[tat] == 1)
					{
						for (int k = 0; k < mPoints_line2.Count; k++)
						{
							pts.Add(new Point(mPoints_line2[k].X, y, mPoints_line2[k].Z));
						}
					}
					else if (data.ccppCreatePos[tat] == 2)
					{
						pts.Add(new Point(sAn.X, y, sAn.Z));
						if (data.distribLineNumber > 0) // One Extra Distribution Line
						{
							pts.Add(new Point(erAn.X, y, erAn.Z));
							if (data.distribLineNumber == 2) //two Extra Distribution Line
							{
								pts.Add(new Point(uAn.X, y, uAn.Z));
							}
						}
					}
					else if (data.ccppCreatePos[tat] == 3)
					{
						for (int k = 0; k < mPoints.Count; k++)
						{
							pts.Add(new Point(mPoints[k].X, y, mPoints[k].Z));
						}
					}
					else if (data.ccppCreatePos[tat] == 5)
					{
						pts.AddRange(mPoints1);
					}
					else if (data.ccppCreatePos[tat] == 6)
					{
						pts.AddRange(mPoints2);
					}
					else
					{
						for (int k = 0; k < mPoints_line1.Count; k++)
						{
							pts.Add(new Point(mPoints_line1[k].X, y, mPoints_line1[k].Z));
						}
					}

					for (int k = 0; k < pts.Count; k++)
					{
						ComponentInput componentInput = new ComponentInput();
						bool flag4 = true;
						// Each point gets its own component, with the point itself as the first
						// input position.
						componentInput.AddOneInputPosition(pts[k]);
						// Points come in groups of N + 1 per position, where N is
						// distribLineNumber, so an index k with k % (N + 1) == N is the point on
						// the last extra line. With one extra line that is k = 1, 3, 5. Those
						// points take the mirror direction and, when mirroring is on, the mirror
						// rotation.
						if (data.distribLineNumber > 0 && k != 0 && k % (data.distribLineNumber + 1) == data.distribLineNumber)
						{
							componentInput.AddOneInputPosition(pts[k] + mirrorDirection);
							flag4 = false;
						}
						if (flag4)
						{
							componentInput.AddOneInputPosition(pts[k] + direction);
						}

						Component ccp = new Component();
						ccp.Name = data.ccppName[tat];
						ccp.Number = -1;
						ccp.LoadAttributesFromFile(data.ccppFile[tat]);
						ccp.SetAttribute("HY_CONNECTION_TYPE", 0); // Plate
						// to - rotation
						int vik = data.ccppRotation[tat];
						// Rotation options 0 to 3 map to 0, 90, 180 and 270 degrees. Other values
						// leave the value from the attribute file.
						if (data.mirrorCcpp[tat] == 1 && !flag4)
						{
							vik = data.mirrorRotCcpp[tat];
						}
						if (vik == 0)
						{
							ccp.SetAttribute("HY_GU_ROTATION", 0.0);
						}
						else if (vik == 1)
						{
							ccp.SetAttribute("HY_GU_ROTATION", 90.0);
						}
						else if (vik == 2)
						{
							ccp.SetAttribute("HY_GU_ROTATION", 180.0);
						}
						else if (vik == 3)
						{
							ccp.SetAttribute("HY_GU_ROTATION", 270.0);
						}

						ccp.SetComponentInput(componentInput);
						bool iD = ccp.Insert();
						if (!iD)
						{
							Operation.DisplayPrompt(localization.GetText("PLEASEREAD006") + ccp.Name);
						}
						else
						{
							// Only inserted components are recorded, and compList, intList and
							// onPart stay index-aligned for the joining loop.
							compList.Add(ccp);
							intList.Add(data.ccppConnection[tat]);
							onPart.Add(conToPart);
						}
					}
					if (data.ccppVer[tat] != 0)
					{
						set_plane.End();
					}
				}
			}

			// Sub-assemblies that the components placed into each other's assemblies are removed
			// before the parts are joined.
			CorrectDoubleCCPs(compList);

			// Connection between anchors.
			List<pelnovel.Connection.weldStructureData> wTypes = data.GetWeldStructureList();
			// The first weld from the configured list is used for every join. With an empty list,
			// a new default Weld is passed.
			List<Weld> WeldList = pelnovel.Connection.GetWeldList(ref wTypes);
			Weld weld = new Weld();
			if (WeldList.Count > 0)
			{
				weld = WeldList[0];
			}
			for (int i = 0; i < compList.Count; i++)
			{
				ModelObjectEnumerator children = compList[i].GetChildren();
				// Only the first child of each component is joined to its part, using the
				// connection type stored for that entry.
				if (children.MoveNext())
				{
					pelnovel.Connection.ConnectPartToPart(onPart[i], children.Current, (pelnovel.Constants.ConnectionType)intList[i], weld);
				}
			}
		}

		/// <summary>
		/// Removes the sub assemblies that two ccps created on each other's parts.
		/// </summary>
		private void CorrectDoubleCCPs(List<Component> compList)
		{
			// Every ordered pair of different components is compared, so each pair is handled
			// twice, in both directions each time.
			for (int i = 0; i < compList.Count; i++)
			{
				for (int j = 0; j < compList.Count; j++)
				{
					if (i == j)
					{
						continue;
					}

					// Component i parts.
					ModelObjectEnumerator children1 = compList[i].GetChildren();
					children1.Reset();
					ArrayList parts1 = new ArrayList();
					while (children1.MoveNext())
					{
						Part cPart1 = children1.Current as Part;
						if (cPart1 != null)
						{
							parts1.Add(cPart1);
						}
					}

					// Component j parts
					ModelObjectEnumerator children2 = compList[j].GetChildren();
					children2.Reset();
					ArrayList parts2 = new ArrayList();
					while (children2.MoveNext())
					{
						Part cPart2 = children2.Current as Part;
						if (cPart2 != null)
						{
							parts2.Add(cPart2);
						}
					}

					for (int k = 0; k < parts1.Count; k++)
					{
						for (int l = 0; l < parts2.Count; l++)
						{
							RemovePart(parts1[k] as Part, parts2[l] as Part);
							RemovePart(parts2[l] as Part, parts1[k] as Part);
						}
					}
				}
			}
		}

		private void RemovePart(Part conm, Part conm2)
		{
			// From conm's assembly, every sub-assembly whose main part has conm2's ID is removed,
			// and the assembly is then modified in the model.
			Assembly con1Assembly = conm.GetAssembly();
			ArrayList subCon1AssemblyArray = con1Assembly.GetSubAssemblies();
			for (int i = 0; i < subCon1AssemblyArray.Count; i++)
			{
				Assembly tmpCompAssembly = subCon1AssemblyArray[i] as Assembly;
				ModelObject mainPartAssembly = tmpCompAssembly.GetMainPart();
				if (mainPartAssembly.Identifier.ID == conm2.Identifier.ID)
				{
					con1Assembly.Remove(tmpCompAssembly);
				}
			}
			con1Assembly.Modify();
		}

		public void CreateItems(Part wall, Part slab, Part thirdPart, CoordinateSystem coordWall)
		{
			List<Brep> breps = new List<Brep>();
			List<Part> bonPart = new List<Part>();
			List<int> instList = new List<int>();
			// Uses the same vertical probe line and int.MinValue offset rule as CreateCCPParts,
			// applied here to the item's vertical offset.
			Point minPointS = slab.GetSolid().MinimumPoint;
			Point maxPointS = slab.GetSolid().MaximumPoint;
			Point newPoint4 = new Point(minPointS.X, minPointS.Y, minPointS.Z - 5000);
			Point newPoint5 = new Point(minPointS.X, minPointS.Y, maxPointS.Z + 5000);

			SetPlane set_plane = new SetPlane(model);

			for (int tat = 0; tat < AppResources.NoItem; tat++)
			{
				if (data.itemCreatePos[tat] != 0)
				{
					if (data.itemVertPos[tat] != 0)
					{
						Point origin = new Point();
						double cbVerRot = data.itemVertOffset[tat];

						if (Compare.EQ(cbVerRot, int.MinValue))
						{
							ArrayList wallIntersections = wall.GetSolid().Intersect(newPoint5, newPoint4);
							if (wallIntersections.Count > 1)
							{
								if (data.itemVertPos[tat] == 1)
								{
									cbVerRot = Tekla.Structures.Geometry3d.Distance.PointToPoint(wallIntersections[wallIntersections.Count - 1] as Point,
										wallIntersections[wallIntersections.Count - 2] as Point);
								}
								else if (data.itemVertPos[tat] == 2)
								{
									cbVerRot = 0 - (wallIntersections[wallIntersections.Count - 2] as Point).Z;
								}
								else if (data.itemVertPos[tat] == 3)
								{
									cbVerRot = Tekla.Structures.Geometry3d.Distance.PointToPoint(wallIntersections[0] as Point,
										wallIntersections[wallIntersections.Count - 2] as Point);
								}
							}
							else
							{
								data.itemVertOffset[tat] = 0;
								cbVerRot = data.itemVertOffset[tat];
							}
						}

						GetCCPVertRotation(wall, slab, ref origin, cbVerRot, data.itemVertPos[tat], coordWall);
						set_plane.Begin(origin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
					}

					// The connected part is chosen as in CreateCCPParts. It is the part each item
					// is joined to.
					Part boltTo = wall;
					switch (data.itemConnectTo[tat])
					{
						case 1:
							boltTo = slab;
							break;
						case 2:
							if (thirdPart != null)
							{
								boltTo = thirdPart;
							}
							break;
					}


					List<Point> pts = new List<Point>();
					// Start height
					Solid cumSolid = slab.GetSolid();

					// Y level from the slab box by the horizontal position option, less the
					// horizontal offset.
					double y = 0.0;
					if (data.itemHorPos[tat] == 0)
					{
						y = cumSolid.MinimumPoint.Y - data.itemHorOffset[tat];
					}
					else if (data.itemHorPos[tat] == 1)
					{
						y = ((cumSolid.MaximumPoint.Y + cumSolid.MinimumPoint.Y) / 2.0) - data.itemHorOffset[tat];
					}
					else
					{
						y = cumSolid.MaximumPoint.Y - data.itemHorOffset[tat];
					}

					Vector direction = null;
					// direction sets each item's end point relative to its start. options1
					// replaces it on last-line points when mirroring is on.
					GetCCPVertRotation(wall, slab, ref direction, data.itemDirection[tat], coordWall);
					Vector options1 = new Vector(direction);

					if (data.mirrorItem[tat] == 1)
					{
						GetCCPVertRotation(wall, slab, ref options1, data.mirrorDirItem[tat], coordWall);
					}

					// Points are selected by the same creation-position options as the components
					// use.
					if (data.itemCreatePos[tat] == 1)
					{
						for (int j = 0; j < mPoints_line2.Count; j++)
						{
							pts.Add(new Point(mPoints_line2[j].X, y, mPoints_line2[j].Z));
						}
					}
					else if (data.itemCreatePos[tat] == 2)
					{
						pts.Add(new Point(sAn.X, y, sAn.Z));
						if (data.distribLineNumber > 0) // One Extra Distribution Line
						{
							pts.Add(new Point(erAn.X, y, erAn.Z));
							if (data.distribLineNumber == 2) //two Extra Distribution Line
							{
								pts.Add(new Point(uAn.X, y, uAn.Z));
							}
						}
					}
					else if (data.itemCreatePos[tat] == 3)
					{
						for (int j = 0; j < mPoints.Count; j++)
						{
							pts.Add(new Point(mPoints[j].X, y, mPoints[j].Z));
						}
					}
					else if (data.itemCreatePos[tat] == 5)
					{
						pts.AddRange(mPoints1);
					}
					else if (data.itemCreatePos[tat] == 6)
					{
						pts.AddRange(mPoints2);
					}
					else
					{
						for (int j = 0; j < mPoints_line1.Count; j++)
						{
							pts.Add(new Point(mPoints_line1[j].X, y, mPoints_line1[j].Z));
						}
					}

					for (int k = 0; k < pts.Count; k++)
					{
						// Each item is a Brep part running from the point to the point plus the
						// 100-long direction.
						Brep rebarLine = new Brep();
						rebarLine.StartPoint = (pts[k]);

						bool flag3 = true;
						// Same last-line test as for the components: these points use the mirror
						// direction and, when mirroring is on, the mirror rotation.
						if (data.distribLineNumber > 0 && k != 0 && k % (data.distribLineNumber + 1) == data.distribLineNumber)
						{
							rebarLine.EndPoint = (pts[k] + options1);
							flag3 = false;
						}
						if (flag3)
						{
							rebarLine.EndPoint = (pts[k] + direction);
						}
						rebarLine.Profile.ProfileString = (data.itemShape[tat]);
						rebarLine.Material.MaterialString = (data.itemMaterial[tat]);
						rebarLine.Name = (data.itemName[tat]);
						rebarLine.Class = (data.itemClass[tat]);
						rebarLine.PartNumber.StartNumber = (data.itemPartNumber[tat]);
						rebarLine.AssemblyNumber.StartNumber = (data.itemAssmNumber[tat]);
						// Prefixes are overwritten only when a non-empty text is set.
						if (data.itemAssmPrefix[tat] != "")
						{
							rebarLine.AssemblyNumber.Prefix = (data.itemAssmPrefix[tat]);
						}
						if (data.itemPartPrefix[tat] != "")
						{
							rebarLine.PartNumber.Prefix = (data.itemPartPrefix[tat]);
						}
						int mda = data.itemRotation[tat];
						if (data.mirrorItem[tat] == 1 && !flag3)
						{
							mda = data.mirrorRorItem[tat];
						}
						// Rotation options 0 to 3 give rotation offsets of 0, 90, 180 and 270.
						// Other values leave the default.
						if (mda == 0)
						{
							rebarLine.Position.RotationOffset = 0;
						}
						else if (mda == 1)
						{
							rebarLine.Position.RotationOffset = 90;
						}
						else if (mda == 2)
						{
							rebarLine.Position.RotationOffset = 180;
						}
						else if (mda == 3)
						{
							rebarLine.Position.RotationOffset = 270;
						}
						bool iD = rebarLine.Insert();
						// Inserted items are recorded index-aligned with their part and connection
						// type. Failed ones only trigger a prompt.
						if (iD)
						{
							breps.Add(rebarLine);
							bonPart.Add(boltTo);
							instList.Add(data.itemConnection[tat]);
						}
						else
						{
							Operation.DisplayPrompt(localization.GetText("PLEASEREAD005") + data.itemName[tat]);
						}
					}
					if (data.itemVertPos[tat] != 0)
					{
						set_plane.End();
					}
				}
			}

			// Items are joined with the first configured weld, or with a default Weld when the
			// list is empty.
			List<pelnovel.Connection.weldStructureData> wtypes = data.GetWeldStructureList();
			List<Weld> WdList = pelnovel.Connection.GetWeldList(ref wtypes);
			Weld weld1 = new Weld();
			if (WdList.Count > 0)
			{
				weld1 = WdList[0];
			}

			// Each item is connected to its part, using the first configured weld. (It took the item's first child, as for
			// the components, and an item has none: no item was ever joined.)
			for (int i = 0; i < breps.Count; i++)
			{
				pelnovel.Connection.ConnectPartToPart(bonPart[i], breps[i], (pelnovel.Constants.ConnectionType)instList[i], weld1);
			}
		}

		// Creates the seams Ccp seams.
		public void CreateCCPSeams(Part wall, Part slab, CoordinateSystem coordWall)
		{
			SetPlane set_plane = new SetPlane(model);

			// Create Seam ccp
			for (int tat = 0; tat < AppResources.NoCCPs; tat++)
			{
				// Seam entries need a name and a creation position. The vertical position option
				// works as it does for the components.
				if (data.ccpsName[tat].Length > 0 && data.ccpsCreatePos[tat] != 0)
				{
					if (data.ccpsVer[tat] != 0)
					{
						Point origin = new Point();
						double cbVerRot = data.ccpsCbVerRot[tat];
						GetCCPVertRotation(wall, slab, ref origin, cbVerRot, data.ccpsVer[tat], coordWall);
						set_plane.Begin(origin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
					}

					List<Point> pts = new List<Point>();
					// Start height
					Solid cumSolid = slab.GetSolid();
					// Y level from the slab box by the position option, less the height offset.
					double y = 0.0;
					if (data.ccpsPos[tat] == 0)
					{
						y = cumSolid.MinimumPoint.Y - data.ccpsHOffset[tat];
					}
					else if (data.ccpsPos[tat] == 1)
					{
						y = ((cumSolid.MaximumPoint.Y + cumSolid.MinimumPoint.Y) / 2.0) -
							data.ccpsHOffset[tat];
					}
					else
					{
						y = cumSolid.MaximumPoint.Y - data.ccpsHOffset[tat];
					}

					Vector options1 = null;
					// options1 is the 100-long offset from each seam's first input point to its
					// second.
					GetCCPVertRotation(wall, slab, ref options1, data.ccpsDirection[tat], coordWall);

					// Creation positions select points as they do for the components.
					if (data.ccpsCreatePos[tat] == 1)
					{
						for (int j2 = 0; j2 < mPoints_line2.Count; j2++)
						{
							pts.Add(new Point(mPoints_line2[j2].X, y, mPoints_line2[j2].Z));
						}
					}
					else if (data.ccpsCreatePos[tat] == 2)
					{
						pts.Add(new Point(sAn.X, y, sAn.Z));
						if (data.distribLineNumber > 0) // One Extra Distribution Line
						{
							pts.Add(new Point(erAn.X, y, erAn.Z));
							if (data.distribLineNumber == 2) //two Extra Distribution Line
							{
								pts.Add(new Point(uAn.X, y, uAn.Z));
							}
						}
					}
					else if (data.ccpsCreatePos[tat] == 3)
					{
						for (int j2 = 0; j2 < mPoints.Count; j2++)
						{
							pts.Add(new Point(mPoints[j2].X, y, mPoints[j2].Z));
						}
					}
					else if (data.ccpsCreatePos[tat] == 5)
					{
						pts.AddRange(mPoints1);
					}
					else if (data.ccpsCreatePos[tat] == 6)
					{
						pts.AddRange(mPoints2);
					}
					else
					{
						for (int j2 = 0; j2 < mPoints_line1.Count; j2++)
						{
							pts.Add(new Point(mPoints_line1[j2].X, y, mPoints_line1[j2].Z));
						}
					}

					for (int k = 0; k < pts.Count; k++)
					{
						Seam ccpSeam = new Seam();
						ccpSeam.Name = data.ccpsName[tat];
						ccpSeam.Number = -1;
						ccpSeam.LoadAttributesFromFile(data.ccpsFile[tat]);
						ccpSeam.SetInputPositions(pts[k], pts[k] + options1);
						// Seams always take the wall as primary part and the slab as secondary
						// part.
						ccpSeam.SetPrimaryObject(wall);
						ccpSeam.SetSecondaryObject(slab);
						ccpSeam.AutoPosition = true;
						// The zero up vector stays unless an option below sets one. Option 0 uses
						// the joint axis instead; 1 gives +Z, 2 -Z, 3 -X, 4 +X, 5 +Y and 6 -Y.
						ccpSeam.UpVector = new Vector(0, 0, 0);
						if (data.ccpsUpdir[tat] == 0)
						{
							ccpSeam.AutoDirectionType = AutoDirectionTypeEnum.AUTODIRECTION_JOINT_AXIS;
						}
						else if (data.ccpsUpdir[tat] == 3)
						{
							ccpSeam.UpVector = new Vector(-1000.0, 0.0, 0.0);
						}
						else if (data.ccpsUpdir[tat] == 4)
						{
							ccpSeam.UpVector = new Vector(1000.0, 0.0, 0.0);
						}
						else if (data.ccpsUpdir[tat] == 2)
						{
							ccpSeam.UpVector = new Vector(0.0, 0.0, -1000.0);
						}
						else if (data.ccpsUpdir[tat] == 1)
						{
							ccpSeam.UpVector = new Vector(0.0, 0.0, 1000.0);
						}
						else if (data.ccpsUpdir[tat] == 6)
						{
							ccpSeam.UpVector = new Vector(0.0, -1000.0, 0.0);
						}
						else if (data.ccpsUpdir[tat] == 5)
						{
							ccpSeam.UpVector = new Vector(0.0, 1000.0, 0.0);
						}

						bool iD = ccpSeam.Insert();
						if (!iD)
						{
							Operation.DisplayPrompt(localization.GetText("PLEASEREAD004") + ccpSeam.Name);
						}
					}

					if (data.ccpsVer[tat] != 0)
					{
						set_plane.End();
					}
				}
			}
		}

		/// <summary>
		/// Creating cc plate connection between wall and slab.
		/// </summary>
		public void CreateCCPJoints(Part wall, Part slab)
		{
			// Both joints can be created: one by name when a name is set, and one by number when
			// ccpjNr is positive.
			int stat = data.ccpjName.Length;
			if (stat > 0)
			{
				// Create joint the given name.
				CreateJoint(wall, slab, -1, data.ccpjName,
					data.ccpjRotation1, data.ccpjFile1);
			}

			// Create joint with the given number.
			if (data.ccpjNr > 0)
			{
				// The catalog number is ccpjAppNr * 10000000 + ccpjNr, so 2 and 15 give 20000015.
				// Values of ccpjAppNr above 214 exceed int range.
				CreateJoint(wall, slab,
					data.ccpjAppNr * 10000000 + data.ccpjNr,
					"", // Joint number entered - so passing no name
					data.ccpjRotation2, data.ccpjFile2);
			}
		}


		// Creates the joint between wall and slab with the given name or number.
		public void CreateJoint(Part wall, Part slab, int jointNr,
			string jointName, int jointRotation, string fileAttr)
		{
			Tekla.Structures.Model.Connection conn = new Tekla.Structures.Model.Connection();
			conn.SetPrimaryObject(wall);
			conn.SetSecondaryObject(slab);
			// Automatic direction stays off unless rotation option 0 turns on joint-axis
			// direction. The default up vector is +Z.
			conn.AutoDirectionType = AutoDirectionTypeEnum.AUTODIRECTION_OFF;
			conn.Name = (jointName);
			conn.Number = jointNr;
			conn.PositionType = PositionTypeEnum.COLLISION_PLANE;
			conn.UpVector = new Vector(0.0, 0.0, 1000.0);

			// Rotation options: 1 +Z, 2 -Z, 3 -X, 4 +X, 5 +Y, 6 -Y. Other values keep +Z.
			if (jointRotation == 0)
			{
				conn.AutoDirectionType = AutoDirectionTypeEnum.AUTODIRECTION_JOINT_AXIS;
			}
			else if (jointRotation == 3)
			{
				conn.UpVector = new Vector(-1000.0, 0.0, 0.0);
			}
			else if (jointRotation == 4)
			{
				conn.UpVector = new Vector(1000.0, 0.0, 0.0);
			}
			else if (jointRotation == 2)
			{
				conn.UpVector = new Vector(0.0, 0.0, -1000.0);
			}
			else if (jointRotation == 1)
			{
				conn.UpVector = new Vector(0.0, 0.0, 1000.0);
			}
			else if (jointRotation == 6)
			{
				conn.UpVector = new Vector(0.0, -1000.0, 0.0);
			}
			else if (jointRotation == 5)
			{
				conn.UpVector = new Vector(0.0, 1000.0, 0.0);
			}

			// The attribute file is loaded after the names and vectors are set, just before
			// Insert.
			conn.LoadAttributesFromFile(fileAttr);
			bool insert = conn.Insert();
			if (!insert)
			{
				Operation.DisplayPrompt(localization.GetText("PLEASEREAD034") + conn.Name);
			}
		}

		/// <summary>
		/// Calculating the new coordinates for creating additional cut for the slab on the wall surface and entire slab.
		/// </summary>
		public void ComputeSlabSideBeamForCuts(Part slab)
		{
			SetPlane set_plane = new SetPlane(model);
			set_plane.AddModelObjects(slab);
			// The slab box is read in the slab's own plane, and four corners are built from it.
			set_plane.Begin(slab.GetCoordinateSystem());
			Solid solid1 = (slab.GetSolid());
			Point minimumPoint1 = solid1.MinimumPoint;
			Point maximumPoint1 = solid1.MaximumPoint;
			Point rightUpperPoint = null;
			Point leftLowerPoint = null;
			// For plates, the two extra corners pair the minimum X with the maximum Y and Z, and
			// the reverse. For beams they swap only the Z, and columns and strip footings first
			// collapse the maximum corner to the minimum X.
			if (slab is ContourPlate)
			{
				rightUpperPoint = new Point(maximumPoint1.X, minimumPoint1.Y, minimumPoint1.Z);
				leftLowerPoint = new Point(minimumPoint1.X, maximumPoint1.Y, maximumPoint1.Z);
			}
			else
			{
				Beam slabasbeam = slab as Beam;
				if (slabasbeam.Type == Beam.BeamTypeEnum.COLUMN || slabasbeam.Type == Beam.BeamTypeEnum.STRIP_FOOTING)
				{
					maximumPoint1 = new Point(minimumPoint1.X, maximumPoint1.Y, maximumPoint1.Z);
				}
				rightUpperPoint = new Point(minimumPoint1.X, minimumPoint1.Y, maximumPoint1.Z);
				leftLowerPoint = new Point(maximumPoint1.X, maximumPoint1.Y, minimumPoint1.Z);
			}
			// The four corners are registered with set_plane before End.
			set_plane.AddPoints(new Point[]
			{
				maximumPoint1,
				leftLowerPoint,
				minimumPoint1,
				rightUpperPoint
			});
			set_plane.End();

			// The edge is chosen by Z. newRight becomes the corner with the highest Z and is
			// removed from the list; newLeft is the highest of the remaining three. Ties keep the
			// earlier corner.
			Point newRight = maximumPoint1;
			Point newLeft = (leftLowerPoint);
			ArrayList arrayList2 = new ArrayList();
			arrayList2.Add(minimumPoint1);
			arrayList2.Add(rightUpperPoint);
			arrayList2.Add(maximumPoint1);
			arrayList2.Add(leftLowerPoint);
			SortBasedonZ(ref newRight, arrayList2);
			arrayList2.Remove(newRight);
			SortBasedonZ(ref newLeft, arrayList2);
			// Like slabSideLineBeam, this helper beam runs from the smaller X to the larger X.
			if (newRight.X < newLeft.X)
			{
				slabSideBeamForCuts = new Beam(newRight, newLeft);
			}
			else
			{
				slabSideBeamForCuts = new Beam(newLeft, newRight);
			}
			slabSideBeamForCuts.Profile.ProfileString = ("SB20x20");
			slabSideBeamForCuts.Class = ("2");
			slabSideBeamForCuts.Insert();
		}

		/// <summary>
		/// Create Slab Cuts according the customer setting.
		/// As per the given parameter the cut plane is decided.
		/// The cut can be on wall face or on slab length.
		/// </summary>
		/// <param name="wall">Selected wall of Model.</param>
		/// <param name="slab">Selected slab of Model</param>
		/// <param name="coordWall">Helper coordinate system created for the moving tekla cut.</param>
		public void CreateSlabCuts(Part wall, Part slab, CoordinateSystem coordWall)
		{
			SetPlane set_plane = new SetPlane(model);

			// Default cope values if placed incorrectly or haven't been edited.
			Input.Def(ref data.offs1, 0.0);
			Input.Def(ref data.offs2, 200.0);
			Input.Def(ref data.offs3, 200.0);
			Input.Def(ref data.hb, 0.0);
			Input.Def(ref data.ht, 20.0);

			// Nothing is cut when both the flange-cut switch and the cope switch are zero or
			// negative.
			if (data.cutsCB1 <= 0 && data.cutsCB4 <= 0)
			{
				return;
			}

			// Calculating the distance of the cut.
			Vector cutDirection = null;
			// Option 3 gives -Z, option 1 gives -X and option 7 the direction derived from the
			// slab side. vector and vector1 are copies of the -Z vector, used for the cope
			// offsets.
			GetCCPVertRotation(wall, slab, ref cutDirection, 3, coordWall);
			Vector vector = new Vector(cutDirection);
			Vector vector1 = new Vector(cutDirection);
			Vector ysVector = null;
			GetCCPVertRotation(wall, slab, ref ysVector, 1, coordWall);
			Vector center = null;
			GetCCPVertRotation(wall, slab, ref center, 7, coordWall);
			// line1 runs 2000 downward from the start of the cut helper beam.
			cutDirection.Normalize(2000);
			Point beam1Start = slabSideBeamForCuts.StartPoint;
			Point beam1End = slabSideBeamForCuts.EndPoint;
			Point linePoint1 =
				new Point(beam1Start.X + cutDirection.X, beam1Start.Y + cutDirection.Y, beam1Start.Z + cutDirection.Z);
			Point lowPointOfBeam = null;
			Point pointOnWall = null;
			Point upPointOnWall = null;
			Point pointOnSlabBeam = null;
			Point maxPoint1 = null;
			Point upPointOfBeam = null;
			Line line1 = new Line(beam1Start, linePoint1);

			Line normlVecLin = new Line(new Point(0.0, 0.0, 0.0), new Point(0.0, 0.0, 1000.0));
			// Two planes are built from the wall box's minimum and maximum corners, each spanned
			// by an offset of 100 in X and one of 100 in X and Y. The line along the Z axis
			// through the origin is intersected with both.
			Solid wallSolid = wall.GetSolid();
			wall.GetCoordinateSystem();
			wall.Select();
			wallSolid = wall.GetSolid();
			upPointOnWall = wallSolid.MinimumPoint;
			pointOnSlabBeam = wallSolid.MaximumPoint;
			maxPoint1 = wallSolid.MinimumPoint;
			maxPoint1.X = maxPoint1.X + 100.0;
			upPointOfBeam = wallSolid.MaximumPoint;
			upPointOfBeam.X = upPointOfBeam.X + 100.0;
			Point point9 = new Point(maxPoint1.X, maxPoint1.Y + 100.0, maxPoint1.Z);
			Point point10 = new Point(upPointOfBeam.X, upPointOfBeam.Y + 100.0, upPointOfBeam.Z);
			Vector vector3 = new Vector(maxPoint1 - upPointOnWall);
			Vector vector4 = new Vector(point9 - upPointOnWall);
			Vector vector5 = new Vector(upPointOfBeam - pointOnSlabBeam);
			Vector vector6 = new Vector(point10 - pointOnSlabBeam);
			GeometricPlane geometricPlane = new GeometricPlane(upPointOnWall, vector3, vector4);
			GeometricPlane geometricPlane2 = new GeometricPlane(pointOnSlabBeam, vector5, vector6);
			lowPointOfBeam = (Intersection.LineToPlane(normlVecLin, geometricPlane));
			pointOnWall = (Intersection.LineToPlane(normlVecLin, geometricPlane2));
			// Swaps every pair so that geometricPlane is the one the Z axis meets lower and
			// geometricPlane2 the one it meets higher.
			if (lowPointOfBeam.Z > pointOnWall.Z)
			{
				Point point11 = new Point(upPointOnWall);
				upPointOnWall = pointOnSlabBeam;
				pointOnSlabBeam = point11;
				Vector temp1 = new Vector(vector3);
				vector3 = vector5;
				vector5 = temp1;
				Vector temp2 = new Vector(vector4);
				vector4 = vector6;
				vector6 = temp2;
				Point temp3 = lowPointOfBeam;
				lowPointOfBeam = pointOnWall;
				pointOnWall = temp3;

				GeometricPlane GP2 = geometricPlane;
				geometricPlane = geometricPlane2;
				geometricPlane2 = GP2;
			}

			Vector vector9 = new Vector(0.0, 0.0, 1000.0);
			// ysVector is -X, so its cross product with +Z points along +Y. The beam ends are read
			// again in that plane at pointOnWall.
			Vector direction = ysVector.Cross(vector9);

			set_plane.Begin(pointOnWall, ysVector, direction);
			slabSideBeamForCuts.Select();
			beam1Start = slabSideBeamForCuts.StartPoint;
			beam1End = slabSideBeamForCuts.EndPoint;
			// The ends are ordered so that beam1Start has the smaller Z.
			if (beam1Start.Z > beam1End.Z)
			{
				beam1Start = slabSideBeamForCuts.EndPoint;
				beam1End = slabSideBeamForCuts.StartPoint;
			}

			set_plane.AddPoints(new Point[]
			{
				beam1Start
			});
			set_plane.AddPoints(new Point[]
			{
				beam1End
			});
			set_plane.End();
			// recoverPoint and deletePoint are where line1 meets the lower and the upper wall
			// plane.
			Point recoverPoint = Intersection.LineToPlane(line1, geometricPlane);
			Point deletePoint = Intersection.LineToPlane(line1, geometricPlane2);
			// The flange cut plane is made only when cutsCB1 is nonzero and cutsCB2 equals 1.
			// cutsCB3 selects its level.
			int cutC1 = data.cutsCB2;
			int cutC2 = data.cutsCB1;
			int cutC3 = data.cutsCB3;
			double cutOff1 = data.offs1;
			if (cutC2 != 0 && cutC1 == 1)
			{
				Point point13 = new Point();
				Vector vector16 = new Vector();
				// Reference 0 uses the lower plane point, 1 the middle and 2 the upper, each moved
				// offs1 along -Z. With Z 0 and 300, offs1 20 and reference 1 the result is 130.
				// Other values leave point13 at the origin.
				switch (cutC3)
				{
					case 0:
					{
						cutDirection.Normalize(cutOff1);
						point13.X = recoverPoint.X + cutDirection.X;
						point13.Y = recoverPoint.Y + cutDirection.Y;
						point13.Z = recoverPoint.Z + cutDirection.Z;
						break;
					}
					case 1:
					{
						cutDirection.Normalize(cutOff1);
						point13.X = ((recoverPoint.X + deletePoint.X) / 2.0) + cutDirection.X;
						point13.Y = ((recoverPoint.Y + deletePoint.Y) / 2.0) + cutDirection.Y;
						point13.Z = ((recoverPoint.Z + deletePoint.Z) / 2.0) + cutDirection.Z;
						break;
					}
					case 2:
					{
						cutDirection.Normalize(cutOff1);
						point13.X = deletePoint.X + cutDirection.X;
						point13.Y = deletePoint.Y + cutDirection.Y;
						point13.Z = deletePoint.Z + cutDirection.Z;
						break;
					}
				}

				// Horizontal plane at point13's level, spanned by -X and +Y.
				GeometricPlane geometricPlane5 =
					new GeometricPlane(point13, ysVector, new Vector(0.0, 1000.0, 0.0));
				Point origin = new Point();
				// cutsCB1 1 projects the beam start onto the plane and uses -X as the cut's X
				// axis. Options 2 and 3 follow the center direction from the beam end or start,
				// fall back to a projection when that line misses the plane, and use the helper
				// beam's direction.
				if (cutC2 == 1)
				{
					origin = Projection.PointToPlane(beam1Start, geometricPlane5);
					vector16 = ysVector;
				}
				else if (cutC2 == 2)
				{
					origin = Intersection.LineToPlane(new Line(beam1End, beam1End - (center * 100.0)), geometricPlane5);
					if (origin == null)
					{
						origin = Projection.PointToPlane(beam1End, geometricPlane5);
					}
					vector16 = new Vector(slabSideBeamForCuts.EndPoint - slabSideBeamForCuts.StartPoint);
				}
				else if (cutC2 == 3)
				{
					origin = Intersection.LineToPlane(new Line(beam1Start, beam1Start - (center * 100.0)), geometricPlane5);
					if (origin == null)
					{
						origin = Projection.PointToPlane(beam1Start, geometricPlane5);
					}
					vector16 = new Vector(slabSideBeamForCuts.EndPoint - slabSideBeamForCuts.StartPoint);
				}

				// The cut plane's X axis is turned so that it points toward +X.
				if (vector16.X < 0.0)
				{
					vector16.X = (-1.0)*vector16.X;
					vector16.Y = (-1.0)*vector16.Y;
					vector16.Z = (-1.0)*vector16.Z;
				}
				CutPlane cutPlane = new CutPlane();
				cutPlane.Plane = new Tekla.Structures.Model.Plane();
				cutPlane.Plane.Origin = origin;
				cutPlane.Plane.AxisX = vector16;
				cutPlane.Plane.AxisY = new Vector(0.0, 1000.0, 0.0);
				cutPlane.Father = slab;
				cutPlane.Insert();
			}

			#region Slab to Wall

			int cb4_UpperCopeAtWidth = data.cutsCB4;
			int cb5_UpperCopeRefIndx = data.cutsCB5;
			int cb6_UpperCopeToIndx = data.cutsCB6;
			double cutOff2 = data.offs2;
			double num10 = data.offs3;
			double upperDepthFladeDir = data.ht;
			double lowerDepthInRefTo = data.hb;

			// Creating cut at the bottom and top for the slab according the customer values.
			if (cb4_UpperCopeAtWidth == 0)
			{
				// The cope part runs only when cutsCB4 is nonzero.
				return;
			}

			Point point13b = new Point();
			Point point14 = new Point();
			slab.Select();
			// The upper cope level uses offs2 and the lower uses offs3, both along -Z from the
			// reference chosen by cutsCB5 and cutsCB6. There 0 is the lower wall plane point, 1
			// the middle and 2 the upper.
			vector.Normalize(cutOff2);
			vector1.Normalize(num10);
			if (cb5_UpperCopeRefIndx == 0)
			{
				point13b.X = recoverPoint.X + vector.X;
				point13b.Y = recoverPoint.Y + vector.Y;
				point13b.Z = recoverPoint.Z + vector.Z;
			}
			else if (cb5_UpperCopeRefIndx == 1)
			{
				point13b.X = (recoverPoint.X + deletePoint.X) / 2.0 + vector.X;
				point13b.Y = (recoverPoint.Y + deletePoint.Y) / 2.0 + vector.Y;
				point13b.Z = (recoverPoint.Z + deletePoint.Z) / 2.0 + vector.Z;
			}
			else if (cb5_UpperCopeRefIndx == 2)
			{
				point13b.X = deletePoint.X + vector.X;
				point13b.Y = deletePoint.Y + vector.Y;
				point13b.Z = deletePoint.Z + vector.Z;
			}
			if (cb6_UpperCopeToIndx == 0)
			{
				point14.X = recoverPoint.X + vector1.X;
				point14.Y = recoverPoint.Y + vector1.Y;
				point14.Z = recoverPoint.Z + vector1.Z;
			}
			else if (cb6_UpperCopeToIndx == 1)
			{
				point14.X = (recoverPoint.X + deletePoint.X) / 2.0 + vector1.X;
				point14.Y = (recoverPoint.Y + deletePoint.Y) / 2.0 + vector1.Y;
				point14.Z = (recoverPoint.Z + deletePoint.Z) / 2.0 + vector1.Z;
			}
			else if (cb6_UpperCopeToIndx == 2)
			{
				point14.X = deletePoint.X + vector1.X;
				point14.Y = deletePoint.Y + vector1.Y;
				point14.Z = deletePoint.Z + vector1.Z;
			}
			// vector5, the X spanning vector of the upper wall plane after the swap, is turned
			// toward +X. It is the X axis of both cope planes.
			if (vector5.X < 0.0)
			{
				vector5 *= (-1.0);
			}
			CoordinateSystem coordinateSystem = slab.GetCoordinateSystem();
			Point point15 = null;
			Point point16 = null;
			Point point17 = null;
			Point point18 = null;

			// The slab box corners are read in a plane with the slab's X axis and grown by 5 in X
			// and Z. point16 and point18 are the two mixed corners, and all four are registered
			// before End.
			set_plane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, new Vector(0.0, 100.0, 0.0));
			slab.Select();
			Solid slabSolid = slab.GetSolid();
			point15 = slabSolid.MinimumPoint;
			point17 = slabSolid.MaximumPoint;
			point15.X -= 5.0;
			point17.X += 5.0;
			point15.Z = slabSolid.MinimumPoint.Z - 5.0;
			point17.Z = slabSolid.MaximumPoint.Z + 5.0;
			point16 = new Point(point17);
			point16.X = point15.X;
			point18 = new Point(point15);
			point18.X = point17.X;
			set_plane.AddPoints(new Point[]
			{
				point15
			});
			set_plane.AddPoints(new Point[]
			{
				point17
			});
			set_plane.AddPoints(new Point[]
			{
				point16
			});
			set_plane.AddPoints(new Point[]
			{
				point18
			});
			set_plane.End();
			slab.Select();
			double num12 = 5.0;
			// The upper cope is cut only when ht is nonzero.
			if (upperDepthFladeDir != 0.0)
			{
				set_plane.Begin(point13b, vector5, vector6);
				OrderPointsByZ(ref point15, ref point16, ref point17, ref point18);
				slab.Select();
				slabSolid = slab.GetSolid();

				// Working on the upper cut point
				Point upperLower = new Point(point15);
				Point upperUpper = new Point(point16);
				Point lowerLower = new Point(point18);
				Point lowerUpper = new Point(point17);
				// All outline points are set to the middle of a band from 5 above the slab top
				// down to ht below it. Top 100 and ht 20 give the band 80..105 with middle 92.5,
				// and the plate thickness ht + 5 = 25 covers it.
				double upperCutHeight = (upperDepthFladeDir + num12)/2.0;
				upperLower.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;
				upperUpper.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;
				lowerLower.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;
				lowerUpper.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;
				ArrayList pointsList = new ArrayList();
				pointsList.Add(upperLower);
				pointsList.Add(upperUpper);
				pointsList.Add(lowerLower);
				pointsList.Add(lowerUpper);
				ArrayList interList = new ArrayList();
				// The slab is sampled along five lines across its X range inside that band. The
				// hits with the smallest and largest X are the ends of the cope.
				IntersectSlab(interList, slabSolid.MaximumPoint.Y, upperDepthFladeDir, slabSolid);
				Point lowestPoint = null;
				Point highestPoint = null;
				PointOnWallWithOffset(interList, ref lowestPoint, ref highestPoint);
				// Without any slab hit in the band, the upper cope is not cut.
				if ((lowestPoint != null) && (highestPoint != null))
				{
					lowestPoint.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;
					highestPoint.Y = (slabSolid.MaximumPoint.Y + num12) - upperCutHeight;

					Vector widthVector1 = new Vector(lowestPoint - highestPoint);
					coordinateSystem = slab.GetCoordinateSystem();
					Vector slabAxisX = coordinateSystem.AxisX;
					// slabAxisX is turned to point downward or level before its angle with the
					// chord between the two ends is taken.
					if (slabAxisX.Z > 0.0)
					{
						slabAxisX *= (-1.0);
					}
					double value = widthVector1.GetAngleBetween(slabAxisX);
					// Both ends are moved outward by 5 / sin(angle), which is 10 at 30 degrees.
					double valueToBeCut = CutValue(value);
					lowestPoint.X -= valueToBeCut;
					highestPoint.X += valueToBeCut;
					ArrayList list1 = new ArrayList();
					list1.Add(lowestPoint);
					list1.Add(highestPoint);
					ArrayList arrayList13 = new ArrayList();
					arrayList13.Add(lowestPoint);
					arrayList13.Add(highestPoint);
					// The box corners are walked from the index LowestPoint returns, keeping those
					// with Z of 0 or more. They are appended to the two ends in forward order for
					// one outline and reverse order for the other.
					int result7 = LowestPoint(pointsList);
					ArrayList arrayList14 = new ArrayList();
					for (int j = 0; j < pointsList.Count; j++)
					{
						int num22 = (j + result7)%pointsList.Count;
						Point point21 = pointsList[num22] as Point;
						if (point21.Z >= 0.0)
						{
							arrayList14.Add(point21);
						}
					}
					list1.AddRange(arrayList14);
					arrayList14.Reverse();
					arrayList13.AddRange(arrayList14);
					// The outline with the larger absolute XZ area is cut. With the shoelace
					// formula, a crossing outline loses area where its parts cancel.
					double num23 = SignOfArea(list1);
					double num24 = SignOfArea(arrayList13);
					if (num23 > num24)
					{
						CutCopeToSlab(list1, slab, upperDepthFladeDir, num12);
					}
					else
					{
						CutCopeToSlab(arrayList13, slab, upperDepthFladeDir, num12);
					}
				}
				set_plane.End();
			}
			// The lower cope is cut only when hb is nonzero.
			if (lowerDepthInRefTo == 0.0)
			{
				return;
			}

			set_plane.Begin(point14, vector5, vector6);
			OrderPointsByZ(ref point15, ref point16, ref point17, ref point18);
			slab.Select();
			slabSolid = slab.GetSolid();
			Point point19 = new Point(point15);
			Point point20 = new Point(point16);
			Point lowerUpper2 = new Point(point18);
			Point upperUpper2 = new Point(point17);
			// The lower cope is built the same way at the slab bottom. The band runs from 5 below
			// the bottom up to hb above it, and sampling starts at bottom + hb.
			double value3 = (lowerDepthInRefTo + num12)/2.0;
			point19.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
			point20.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
			lowerUpper2.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
			upperUpper2.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
			ArrayList list2 = new ArrayList();
			list2.Add(point19);
			list2.Add(point20);
			list2.Add(lowerUpper2);
			list2.Add(upperUpper2);
			Point point21b = null;
			Point point22 = null;
			ArrayList interList2 = new ArrayList();
			IntersectSlab(interList2, slabSolid.MinimumPoint.Y + lowerDepthInRefTo, lowerDepthInRefTo, slabSolid);
			PointOnWallWithOffset(interList2, ref point21b, ref point22);
			// Without any slab hit in the lower band, the lower cope is not cut.
			if ((point21b != null) && (point22 != null))
			{
				point21b.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
				point22.Y = (slabSolid.MinimumPoint.Y - num12) + value3;
				// calculating the angle for cutting the line
				Vector vector20 = new Vector(point21b - point22);
				coordinateSystem = slab.GetCoordinateSystem();
				Vector slabAxisX = coordinateSystem.AxisX;
				if (slabAxisX.Z > 0.0)
				{
					slabAxisX *= (-1.0);
				}
				double valueBetweenVectors = vector20.GetAngleBetween(slabAxisX);
				double valueToBeCut = CutValue(valueBetweenVectors);
				point21b.X -= valueToBeCut;
				point22.X += valueToBeCut;
				ArrayList arrayList16 = new ArrayList();
				arrayList16.Add(point21b);
				arrayList16.Add(point22);
				ArrayList arrayList17 = new ArrayList();
				arrayList17.Add(point21b);
				arrayList17.Add(point22);
				int z = LowestPoint(list2);
				ArrayList arrayList18 = new ArrayList();
				for (int k = 0; k < list2.Count; k++)
				{
					int lowest = (k + z)%list2.Count;
					Point highestPoint2 = list2[lowest] as Point;
					if (highestPoint2.Z >= 0.0)
					{
						arrayList18.Add(highestPoint2);
					}
				}
				arrayList16.AddRange(arrayList18);
				arrayList18.Reverse();
				arrayList17.AddRange(arrayList18);
				double firstSign = SignOfArea(arrayList16);
				double num32 = SignOfArea(arrayList17);
				if (firstSign > num32)
				{
					CutCopeToSlab(arrayList16, slab, lowerDepthInRefTo, num12);
				}
				else
				{
					CutCopeToSlab(arrayList17, slab, lowerDepthInRefTo, num12);
				}
			}
			// Registered points are cleared before the plane ends.
			set_plane.RemoveAllPoints();
			set_plane.End();
			#endregion
		}

		/// <summary>
		/// Creating the fitting of the slab as per the flange cut settings.
		/// </summary>
		public void CreateFitting(Part wall, Part slab, CoordinateSystem coordWall)
		{
			SetPlane set_plane = new SetPlane(model);

			// Default cope values if placed incorrectly or haven't been edited.
			Input.Def(ref data.offs1, 0.0);

			// Builds the same directions, wall planes and helper beam ends as CreateSlabCuts does.
			Vector cutDirection = null;
			GetCCPVertRotation(wall, slab, ref cutDirection, 3, coordWall);
			Vector ysVector = null;
			GetCCPVertRotation(wall, slab, ref ysVector, 1, coordWall);
			Vector center = null;
			GetCCPVertRotation(wall, slab, ref center, 7, coordWall);
			cutDirection.Normalize(2000);
			Point beam1Start = slabSideBeamForCuts.StartPoint;
			Point beam1End = slabSideBeamForCuts.EndPoint;
			Point linePoint1 =
				new Point(beam1Start.X + cutDirection.X, beam1Start.Y + cutDirection.Y, beam1Start.Z + cutDirection.Z);
			Point lowPointOfBeam = null;
			Point maxPoint1 = null;
			Point maxPoint2 = null;
			Point minPoint2 = null;
			Point upPointOfBeam = null;
			Point pointOnSlabBeam = null;
			Line line1 = new Line(beam1Start, linePoint1);
			Line normlVecLin = new Line(new Point(0.0, 0.0, 0.0), new Point(0.0, 0.0, 1000.0));
			Solid wallSolid = wall.GetSolid();
			wall.GetCoordinateSystem();
			wall.Select();
			wallSolid = wall.GetSolid();
			maxPoint1 = wallSolid.MinimumPoint;
			pointOnSlabBeam = wallSolid.MaximumPoint;
			maxPoint2 = wallSolid.MinimumPoint;
			maxPoint2.X = maxPoint2.X + 100.0;
			upPointOfBeam = wallSolid.MaximumPoint;
			upPointOfBeam.X = upPointOfBeam.X + 100.0;
			Point point9 = new Point(maxPoint2.X, maxPoint2.Y + 100.0, maxPoint2.Z);
			Point point10 = new Point(upPointOfBeam.X, upPointOfBeam.Y + 100.0, upPointOfBeam.Z);
			Vector vector3 = new Vector(maxPoint2 - maxPoint1);
			Vector vector4 = new Vector(point9 - maxPoint1);
			Vector vector5 = new Vector(upPointOfBeam - pointOnSlabBeam);
			Vector vector6 = new Vector(point10 - pointOnSlabBeam);
			GeometricPlane geometricPlane = new GeometricPlane(maxPoint1, vector3, vector4);
			GeometricPlane geometricPlane2 = new GeometricPlane(pointOnSlabBeam, vector5, vector6);
			lowPointOfBeam = (Intersection.LineToPlane(normlVecLin, geometricPlane));
			minPoint2 = (Intersection.LineToPlane(normlVecLin, geometricPlane2));
			if (lowPointOfBeam.Z > minPoint2.Z)
			{
				Point point11 = new Point(maxPoint1);
				maxPoint1 = pointOnSlabBeam;
				pointOnSlabBeam = point11;
				Vector temp1 = new Vector(vector3);
				vector3 = vector5;
				vector5 = temp1;
				Vector temp2 = new Vector(vector4);
				vector4 = vector6;
				vector6 = temp2;
				Point temp3 = lowPointOfBeam;
				lowPointOfBeam = minPoint2;
				minPoint2 = temp3;

				GeometricPlane GP2 = geometricPlane;
				geometricPlane = geometricPlane2;
				geometricPlane2 = GP2;
			}

			Vector vector9 = new Vector(0.0, 0.0, 1000.0);
			Vector direction = ysVector.Cross(vector9);

			// Here the plane is begun at the upper wall point after the swap.
			set_plane.Begin(minPoint2, ysVector, direction);
			slabSideBeamForCuts.Select();
			beam1Start = slabSideBeamForCuts.StartPoint;
			beam1End = slabSideBeamForCuts.EndPoint;
			if (beam1Start.Z > beam1End.Z)
			{
				beam1Start = slabSideBeamForCuts.EndPoint;
				beam1End = slabSideBeamForCuts.StartPoint;
			}

			slabSideBeamForCuts.Select();
			set_plane.AddPoints(new Point[]
			{
				beam1Start
			});
			set_plane.AddPoints(new Point[]
			{
				beam1End
			});
			set_plane.End();
			Point point12 = Intersection.LineToPlane(line1, geometricPlane);
			Point point13 = Intersection.LineToPlane(line1, geometricPlane2);
			int cb1_Flange = data.cutsCB1;
			int cb3_flange_ref = data.cutsCB3;
			double offset1_flange = data.offs1;

			// A fitting is made whenever cutsCB1 is nonzero, without the cutsCB2 test in
			// CreateSlabCuts. cutsCB3 and offs1 place it as they place the cut plane.
			if (cb1_Flange != 0)
			{
				Point point14 = new Point();
				Vector vector19 = new Vector();
				switch (cb3_flange_ref)
				{
					case 0:
					{
						cutDirection.Normalize(offset1_flange);
						point14.X = point12.X + cutDirection.X;
						point14.Y = point12.Y + cutDirection.Y;
						point14.Z = point12.Z + cutDirection.Z;
						break;
					}
					case 1:
					{
						cutDirection.Normalize(offset1_flange);
						point14.X = ((point12.X + point13.X)/2.0) + cutDirection.X;
						point14.Y = ((point12.Y + point13.Y)/2.0) + cutDirection.Y;
						point14.Z = ((point12.Z + point13.Z)/2.0) + cutDirection.Z;
						break;
					}
					case 2:
					{
						cutDirection.Normalize(offset1_flange);
						point14.X = point13.X + cutDirection.X;
						point14.Y = point13.Y + cutDirection.Y;
						point14.Z = point13.Z + cutDirection.Z;
						break;
					}
				}

				GeometricPlane geometricPlane5 =
					new GeometricPlane(point14, ysVector, new Vector(0.0, 1000.0, 0.0));
				Point origin = new Point();
				if (cb1_Flange == 1)
				{
					origin = Projection.PointToPlane(beam1Start, geometricPlane5);
					vector19 = ysVector;
				}
				else if (cb1_Flange == 2)
				{
					origin = Intersection.LineToPlane(new Line(beam1End, beam1End - (center*100.0)), geometricPlane5);
					if (origin == null)
					{
						origin = Projection.PointToPlane(beam1End, geometricPlane5);
					}
					vector19 = new Vector(slabSideBeamForCuts.EndPoint - slabSideBeamForCuts.StartPoint);
				}
				else if (cb1_Flange == 3)
				{
					origin = Intersection.LineToPlane(new Line(beam1Start, beam1Start - (center*100.0)), geometricPlane5);
					if (origin == null)
					{
						origin = Projection.PointToPlane(beam1Start, geometricPlane5);
					}
					vector19 = new Vector(slabSideBeamForCuts.EndPoint - slabSideBeamForCuts.StartPoint);
				}

				if (vector19.X < 0.0)
				{
					vector19.X = (-1.0)*vector19.X;
					vector19.Y = (-1.0)*vector19.Y;
					vector19.Z = (-1.0)*vector19.Z;
				}
				// The fitting gets the same plane origin and axes that the cut plane would get.
				Fitting FI = new Fitting();
				FI.Plane = new Tekla.Structures.Model.Plane();
				FI.Plane.Origin = origin;
				FI.Plane.AxisX = vector19;
				FI.Plane.AxisY = new Vector(0.0, 1000.0, 0.0);
				FI.Father = slab;
				FI.Insert();
			}
		}

		/// <summary>
		/// Created the extra cut as per the costumer requirement.
		/// </summary>
		/// <param name="wall">Selected wall of Model.</param>
		/// <param name="slab">Selected slab of Model</param>
		/// <param name="coordWall">Helper coordinate system created for the moving tekla cut.</param>
		public void CreateExtraCuts(Part wall, Part slab, CoordinateSystem coordWall)
		{
			SetPlane set_plane = new SetPlane(model);
			Part partToBeCut = slab;
			// Defaults for empty widths, offsets and heights are written into data before they are
			// read.
			SetExtraCutDefaults(partToBeCut);
			int cb7_Extra = data.cutsCB7;
			double cut7_DepthOrLengthExtra = data.cutsBLvalue;
			double dp2 = data.cutsBRvalue;
			double valueOfWfEtraDepth = data.cutsBvalue;
			double valueOfWfExtraDepth = data.cutsB2value;
			int cb8_flange_ref = data.cutsCB8;
			int cb10_WebLocation = data.cutsCB10;
			double cutOffset4 = data.cutsOffset4;
			double cutOffset5 = data.cutsOffset5;
			int cb9_FlangeCutType = data.cutsCB9;
			Solid slabSolid = slab.GetSolid();
			double cut8_TopHeightValueForWebF = data.cutsHT2value;
			double lastButOneValue = data.cutsHT2value2;

			// Flange extra cut.
			if (cb9_FlangeCutType == 0)
			{
				// Cut type 0 means no extra cuts are made.
				return;
			}

			Vector cutDirection = null;
			GetCCPVertRotation(wall, slab, ref cutDirection, 3, coordWall);
			Vector ysVector = null;
			GetCCPVertRotation(wall, slab, ref ysVector, 1, coordWall);
			cutDirection.Normalize(2000);

			// Line along the cut direction, used to find the wall faces
			Line normlVecLin = new Line(new Point(0.0, 0.0, 0.0), cutDirection);
			Solid wallSolid = wall.GetSolid();
			wall.GetCoordinateSystem();
			wall.Select();
			wallSolid = wall.GetSolid();
			// Same two wall planes as in CreateSlabCuts, intersected here with the -Z line through
			// the origin.
			Point minPoint1 = wallSolid.MinimumPoint;
			Point maxPoint1 = wallSolid.MaximumPoint;
			Point maxPoint2 = wallSolid.MinimumPoint;
			maxPoint2.X = maxPoint2.X + 100.0;
			Point upPointOfBeam = wallSolid.MaximumPoint;
			upPointOfBeam.X = upPointOfBeam.X + 100.0;
			Point point9 = new Point(maxPoint2.X, maxPoint2.Y + 100.0, maxPoint2.Z);
			Point point10 = new Point(upPointOfBeam.X, upPointOfBeam.Y + 100.0, upPointOfBeam.Z);
			Vector vector3 = new Vector(maxPoint2 - minPoint1);
			Vector vector4 = new Vector(point9 - minPoint1);
			Vector vector5 = new Vector(upPointOfBeam - maxPoint1);
			Vector vector6 = new Vector(point10 - maxPoint1);
			GeometricPlane geometricPlane = new GeometricPlane(minPoint1, vector3, vector4);
			GeometricPlane geometricPlane2 = new GeometricPlane(maxPoint1, vector5, vector6);
			Point upPointOnWall = Intersection.LineToPlane(normlVecLin, geometricPlane);
			Point pointOnSlabBeam = Intersection.LineToPlane(normlVecLin, geometricPlane2);
			// vector5 is turned toward +X and, together with vector6, spans the plane begun at the
			// origin below.
			if (vector5.X < 0.0)
			{
				vector5 *= (-1.0);
			}

			set_plane.AddPoints(upPointOnWall, pointOnSlabBeam);
			set_plane.AddModelObjects(new Part[]
			{
				slab,
				wall
			});

			set_plane.Begin(new Point(0.0, 0.0, 0.0), vector5, vector6);

			double z = 0.0; // height

			slab.Select();
			slabSolid = slab.GetSolid();

			// z is the higher Z of the slab box plus 0.26. It is the start level of the beam and
			// path cuts.
			if (slabSolid.MinimumPoint.Z > slabSolid.MaximumPoint.Z)
			{
				z = slabSolid.MinimumPoint.Z;
			}
			else
			{
				z = slabSolid.MaximumPoint.Z;
			}
			z += 0.26;

			// The two wall points are ordered so that upPointOnWall is the lower one.
			if (upPointOnWall.Z > pointOnSlabBeam.Z)
			{
				Point hightestPoint1 = new Point(pointOnSlabBeam);
				pointOnSlabBeam = upPointOnWall;
				upPointOnWall = hightestPoint1;
			}

			double valueOfUpperNotchCut = 0.0;
			double valueOfLowerNotchCut = 0.0;
			// Notch end levels for the top cut (cutsCB8 with cutsOffset4) and for the bottom cut
			// (cutsCB10 with cutsOffset5).
			ComputeNotchLevel(ref valueOfUpperNotchCut, upPointOnWall, pointOnSlabBeam, cb8_flange_ref, cutOffset4);
			ComputeNotchLevel(ref valueOfLowerNotchCut, upPointOnWall, pointOnSlabBeam, cb10_WebLocation, cutOffset5);

			ArrayList cutPoints = new ArrayList();
			// cutsCB9 selects the positions, as CollectCutPoints maps them.
			CollectCutPoints(ref cutPoints, cb9_FlangeCutType);
			ArrayList interList = new ArrayList();
			// For plate cutting with cutsCB3 0, a second plane is begun at the lower wall point.
			// Its End is the first of the two below.
			if (cb7_Extra == 1 && data.cutsCB3 != 2)
			{
				if (data.cutsCB3 == 0)
				{
					set_plane.Begin(upPointOnWall, new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
				}
				else if (data.cutsCB3 == 2)
				{
					set_plane.Begin(pointOnSlabBeam, new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
				}
			}
			for (int i = 0; i < cutPoints.Count; i++)
			{
				Point intersectPt = cutPoints[i] as Point;
				// Slab hits along a vertical line at the point. Reference option 3 uses them to
				// measure from the slab top.
				ArrayList slabIntersectionPt = slabSolid.Intersect(new Point(intersectPt.X, intersectPt.Y, slabSolid.MinimumPoint.Z),
					new Point(intersectPt.X, intersectPt.Y, slabSolid.MaximumPoint.Z));
				// cutsCB7 picks the tool: 0 a rectangular beam, 1 a contour plate cut after the
				// loop, 2 a path-shaped plate. Each runs once for the top cut and once for the
				// bottom cut, whenever that cut's height is nonzero.
				if (cb7_Extra == 0)
				{
					if (cut8_TopHeightValueForWebF != 0.0)
					{
						BeamCut(intersectPt, z, valueOfUpperNotchCut, cut7_DepthOrLengthExtra, dp2, cut8_TopHeightValueForWebF, slab, true, cb8_flange_ref, slabIntersectionPt);
					}
					if (lastButOneValue != 0.0)
					{
						BeamCut(intersectPt, z, valueOfLowerNotchCut, cut7_DepthOrLengthExtra, dp2, lastButOneValue, slab, false, cb10_WebLocation, slabIntersectionPt);
					}
				}
				else if (cb7_Extra == 1)
				{
					if (cut8_TopHeightValueForWebF != 0.0)
					{
						PlateCutting(intersectPt, z, cutOffset4, upPointOnWall, pointOnSlabBeam, cut7_DepthOrLengthExtra, dp2, cut8_TopHeightValueForWebF, slab,
							wall, ref interList, true, cb8_flange_ref, coordWall);
					}
					if (lastButOneValue != 0.0)
					{
						PlateCutting(intersectPt, z, cutOffset5, upPointOnWall, pointOnSlabBeam, cut7_DepthOrLengthExtra, dp2, lastButOneValue, slab,
							wall, ref interList, false, cb10_WebLocation, coordWall);
					}
				}
				else if (cb7_Extra == 2)
				{
					if (cut8_TopHeightValueForWebF != 0.0)
					{
						PathCut(intersectPt, z, valueOfUpperNotchCut, valueOfWfEtraDepth, valueOfWfExtraDepth, cut7_DepthOrLengthExtra, dp2, cut8_TopHeightValueForWebF, slab, true, cb8_flange_ref, slabIntersectionPt);
					}
					if (lastButOneValue != 0.0)
					{
						PathCut(intersectPt, z, valueOfLowerNotchCut, valueOfWfEtraDepth, valueOfWfExtraDepth, cut7_DepthOrLengthExtra, dp2, lastButOneValue, slab, false, cb10_WebLocation, slabIntersectionPt);
					}
				}
			}
			if (cb7_Extra == 1)
			{
				// All collected plates are cut from the slab once every position has been handled.
				CutContourPlate(slab, interList);
			}

			if (cb7_Extra == 1 && data.cutsCB3 != 2)
			{
				if (data.cutsCB3 == 0 || data.cutsCB3 == 2)
				{
					set_plane.End();
				}
			}

			set_plane.End();
		}

		/// <summary>
		/// Setting the default values of the extra cuts when they have not been edited.
		/// </summary>
		private void SetExtraCutDefaults(Part slab)
		{
			Input.Def(ref data.cutsOffset4, AppResources.DefaultCutOffset);
			Input.Def(ref data.cutsOffset5, AppResources.DefaultCutOffset);
			bool leftDefault = false;
			bool rightDefault = false;
			// A width equal to DEF or to zero counts as unset.
			if (data.cutsBvalue == pelnovel.Constants.DEF || Compare.ZR(data.cutsBvalue))
			{
				data.cutsBvalue = AppResources.DefaultCutWidth * 2.0;
			}
			if (data.cutsBLvalue == pelnovel.Constants.DEF || Compare.ZR(data.cutsBLvalue))
			{
				leftDefault = true;
			}
			if (data.cutsBRvalue == pelnovel.Constants.DEF || Compare.ZR(data.cutsBRvalue))
			{
				rightDefault = true;
			}
			// With both side widths unset, each gets DefaultCutWidth, or half of cutsBvalue for
			// path cuts. When only one is set, the other copies it.
			if (leftDefault && rightDefault)
			{
				double width = AppResources.DefaultCutWidth;
				if (data.cutsCB7 == 2)
				{
					width = data.cutsBvalue / 2.0;
				}
				data.cutsBLvalue = width;
				data.cutsBRvalue = width;
			}
			else if (!leftDefault && rightDefault)
			{
				data.cutsBRvalue = data.cutsBLvalue;
			}
			else if (leftDefault && !rightDefault)
			{
				data.cutsBLvalue = data.cutsBRvalue;
			}
			if (data.cutsB2value == pelnovel.Constants.DEF || Compare.ZR(data.cutsB2value))
			{
				data.cutsB2value = AppResources.DefaultCutWidth * 2.0;
			}
			Solid solid = slab.GetSolid();
			// Heights default to the mean of the slab's absolute Y extremes, so Y -100..100 gives
			// 100.
			Input.Def(ref data.cutsHT2value, (System.Math.Abs(solid.MaximumPoint.Y) + System.Math.Abs(solid.MinimumPoint.Y)) / 2.0);
			Input.Def(ref data.cutsHT2value2, (System.Math.Abs(solid.MaximumPoint.Y) + System.Math.Abs(solid.MinimumPoint.Y)) / 2.0);
		}

		/// <summary>
		/// Copping sides of the slab with irregular plate id yield according to slabs side beam.
		/// </summary>
		/// <param name="partToBeCut">Slab.</param>
		/// <param name="listt">List containing created contour plate with irrergular dimension.</param>
		private void CutContourPlate(Part partToBeCut, ArrayList listt)
		{
			ContourPlate contourPlate = null;
			// Each collected plate is used as a cutting part on the slab through
			// ModelTools.PartCut.
			for (int i = 0; i < listt.Count; i++)
			{
				contourPlate = listt[i] as ContourPlate;
				pelnovel.ModelTools.PartCut(partToBeCut, contourPlate);
			}
		}

		/// <summary>
		/// Creates the contour plate used for cutting the slab at the given distribution point.
		/// </summary>
		private void PlateCutting(Point iPoint, double limitheight, double offset, Point lowerPoint, Point upperPoint, double leftWidth, double rightWidth, double depth,
			Part toSlab, Part toWall, ref ArrayList cutList, bool IsFlange, int customerIndex, CoordinateSystem coordWall)
		{
			Vector direction8 = null;
			// Option 7 gives the cut direction, scaled to 500. basePoint is where the cut starts
			// at the chosen reference.
			GetCCPVertRotation(toWall, toSlab, ref direction8, 7, coordWall);
			direction8.Normalize(500.0);
			Solid solidofSlab = toSlab.GetSolid();
			Point basePoint = null;
			IntersectPoint(ref basePoint, lowerPoint, upperPoint, direction8, toSlab, iPoint, customerIndex);
			Vector offsetVector = new Vector(direction8);
			// offsetPoint lies offset along the cut direction from basePoint.
			offsetVector.Normalize(offset);
			Point offsetPoint = new Point(basePoint.X + offsetVector.X, basePoint.Y + offsetVector.Y, basePoint.Z + offsetVector.Z);
			// Top cuts use a band from 0.26 above the slab's maximum Y down to depth below it;
			// bottom cuts use the mirror image at the minimum Y. Points sit at the middle of the
			// band, so max Y 100 and depth 40 give band 60..100.26, middle 80.13 and plate
			// thickness 40.26.
			double valueBottomNeedToCheck = solidofSlab.MaximumPoint.Y + 0.26;
			double valueTopNeedToCheck = solidofSlab.MaximumPoint.Y - depth;
			if (!IsFlange)
			{
				valueBottomNeedToCheck = solidofSlab.MinimumPoint.Y - 0.26;
				valueTopNeedToCheck = solidofSlab.MinimumPoint.Y + depth;
			}

			double valueBetweenTopBottom = (valueBottomNeedToCheck + valueTopNeedToCheck)/2.0;
			basePoint.Y = valueBetweenTopBottom;
			offsetPoint.Y = valueBetweenTopBottom;
			// The centre moves by (left - right)/2, and the width vector is the direction turned
			// in the XZ plane with half the total width. Left 60 and right 20 give shift 20 and
			// half width 40.
			double shift = (leftWidth - rightWidth) / 2.0;
			basePoint.X -= shift;
			offsetPoint.X -= shift;
			// length is the slab box diagonal plus 10, so the side lines reach through the slab.
			double length = Tekla.Structures.Geometry3d.Distance.PointToPoint(solidofSlab.MinimumPoint, solidofSlab.MaximumPoint);
			length += 10.0;
			Vector downVector = new Vector(direction8);
			downVector.Normalize(-length);
			Vector widthVector = new Vector(direction8.Z, direction8.Y, -direction8.X);
			widthVector.Normalize((rightWidth + leftWidth) / 2.0);
			Point offsetLeft = new Point(offsetPoint.X + widthVector.X, offsetPoint.Y + widthVector.Y, offsetPoint.Z + widthVector.Z);
			Point baseLeft = new Point(basePoint.X + widthVector.X, basePoint.Y + widthVector.Y, basePoint.Z + widthVector.Z);
			Point baseRight = new Point(basePoint.X - widthVector.X, basePoint.Y - widthVector.Y, basePoint.Z - widthVector.Z);
			Point offsetRight = new Point(offsetPoint.X - widthVector.X, offsetPoint.Y - widthVector.Y, offsetPoint.Z - widthVector.Z);
			// Each side line running down from a base corner is intersected with the slab; if it
			// misses, the line is taken from the offset corner instead. The highest hit replaces
			// that base corner in the outline.
			ArrayList arrayList8 = solidofSlab.Intersect(baseLeft, new Point(offsetLeft.X + downVector.X, offsetLeft.Y, offsetLeft.Z + downVector.Z));
			if (arrayList8 == null || arrayList8.Count == 0)
			{
				arrayList8 =
					solidofSlab.Intersect(offsetLeft, new Point(baseLeft.X + downVector.X, valueBetweenTopBottom,
						baseLeft.Z + downVector.Z));
			}
			Point pointInSlab1 = null;
			SortBasedonZ(ref pointInSlab1, arrayList8);
			ArrayList arrayList9 =
				solidofSlab.Intersect(baseRight, new Point(offsetRight.X + downVector.X, offsetRight.Y, offsetRight.Z + downVector.Z));
			if (arrayList9 == null || arrayList9.Count == 0)
			{
				arrayList9 =
					solidofSlab.Intersect(offsetRight, new Point(baseRight.X + downVector.X, valueBetweenTopBottom,
						baseRight.Z + downVector.Z));
			}
			Point pointInSlab2 = null;
			SortBasedonZ(ref pointInSlab2, arrayList9);
			ArrayList arrayList10 = new ArrayList();
			arrayList10.Add(baseLeft);
			arrayList10.Add(offsetLeft);
			arrayList10.Add(offsetRight);
			arrayList10.Add(baseRight);
			// Outline order is base left, offset left, offset right, base right, with slab hits
			// substituted on either side.
			if (pointInSlab1 != null)
			{
				pointInSlab1.Y = valueBetweenTopBottom;
				ArrayList arrayList11 = new ArrayList();
				arrayList11.Add(pointInSlab1);
				arrayList11.Add(offsetLeft);
				arrayList11.Add(offsetRight);
				arrayList11.Add(baseRight);
				arrayList10.Clear();
				arrayList10.AddRange(arrayList11);
			}
			if (pointInSlab2 != null)
			{
				ArrayList arrayList12 = new ArrayList(arrayList10);
				arrayList12.RemoveAt(arrayList12.Count - 1);
				arrayList12.Add(pointInSlab2);
				arrayList10.Clear();
				arrayList10.AddRange(arrayList12);
			}
			ContourPlate cp = new ContourPlate();
			for (int i = 0; i < arrayList10.Count; i++)
			{
				Point ptContour = arrayList10[i] as Point;
				ContourPoint ptCP = new ContourPoint(ptContour, null);
				cp.AddContourPoint(ptCP);
			}

			// The plate thickness is depth + 0.26, formatted with the current culture and passed
			// through a StringTable replacement.
			string profileString = (depth + 0.26).ToString();
			profileString = profileString.Replace(StringTable.LookupString(21739), StringTable.LookupString(21737));
			cp.Profile.ProfileString = (profileString);
			cp.Position.Depth = Position.DepthEnum.MIDDLE;
			cp.Position.Plane = Position.PlaneEnum.MIDDLE;

			// The plate is only collected here. CreateExtraCuts cuts all of them at the end.
			cutList.Add(cp);
		}

		/// <summary>
		/// Calculates the cut start point according to the selected reference of the wall.
		/// </summary>
		private void IntersectPoint(ref Point a, Point lowerPoint, Point upperPoint, Vector direction, Part motherPart, Point basePoint, int index)
		{
			GeometricPlane geometricPlane14 = null;
			// line runs from basePoint along direction. References 0, 1 and 2 intersect it with a
			// horizontal plane at lowerPoint, at the mid Z of the two points, or at upperPoint.
			Line line = new Line(basePoint, direction);
			switch (index)
			{
				case 0:
					GetPlane(out geometricPlane14, lowerPoint);
					a = Intersection.LineToPlane(line, geometricPlane14);
					break;
				case 1:
				{
					Point origin = new Point(lowerPoint);
					origin.Z = (lowerPoint.Z + upperPoint.Z)/2.0;
					GetPlane(out geometricPlane14, origin);
					a = Intersection.LineToPlane(line, geometricPlane14);
					break;
				}
				case 2:
					GetPlane(out geometricPlane14, upperPoint);
					a = Intersection.LineToPlane(line, geometricPlane14);
					break;
				// Reference 3 intersects the part along a line reaching d past basePoint in each
				// direction and takes the highest hit. An index outside 0..3 leaves a as passed.
				case 3:
				{
					Solid solid1 = motherPart.GetSolid();
					double d = Tekla.Structures.Geometry3d.Distance.PointToPoint(
						solid1.MinimumPoint, solid1.MaximumPoint);
					d += 10;
					Vector vectorUp = new Vector(direction);
					vectorUp.Normalize(-d);
					Vector vectorDown = new Vector(direction);
					vectorDown.Normalize(d);
					Point insidePointBottom = new Point(basePoint.X + vectorUp.X,
						basePoint.Y + vectorUp.Y, basePoint.Z + vectorUp.Z);
					Point insidePointTop = new Point(basePoint.X + vectorDown.X,
						basePoint.Y + vectorDown.Y, basePoint.Z + vectorDown.Z);

					ArrayList arrayList2 = solid1.Intersect(insidePointBottom, insidePointTop);

					// Sorting out the intersection points finding the top point.
					Point temp = null;
					SortBasedonZ(ref temp, arrayList2);

					a = new Point(temp);
					break;
				}
			}
		}

		private void GetPlane(out GeometricPlane geometricPlane13, Point ptOrigin)
		{
			// Plane through ptOrigin spanned by X and Y, so its normal is Z.
			geometricPlane13 = new GeometricPlane(ptOrigin, new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
		}

		/// <summary>
		/// Adding the distribution points of the chosen cut type to the list.
		/// </summary>
		private void CollectCutPoints(ref ArrayList cutPoints, int cutType)
		{
			// Types map as they do for the components, except that 2 adds only sAn, 4 adds the
			// interior positions, and any other type adds nothing.
			switch (cutType)
			{
				case 1:
					cutPoints.AddRange(mPoints_line2);
					break;
				case 2:
					cutPoints.Add(sAn);
					break;
				case 3:
					cutPoints.AddRange(mPoints);
					break;
				case 4:
					cutPoints.AddRange(mPoints_line1);
					break;
				case 5:
					cutPoints.AddRange(mPoints1);
					break;
				case 6:
					cutPoints.AddRange(mPoints2);
					break;
			}
		}

		/// <summary>
		/// Cutting the slab with a path shaped contour plate.
		/// </summary>
		private void PathCut(Point iPoint, double startZ, double endZ, double topWidth, double bottomHeight, double leftWidth, double rightWidth, double depth,
			Part slab, bool isFlange, int index, ArrayList intersections)
		{
			Point start = new Point(iPoint);
			Point end = new Point(iPoint);
			start.Z = startZ;
			end.Z = endZ;
			Solid solid = slab.GetSolid();
			double bottom = solid.MaximumPoint.Y + 0.26;
			double top = solid.MaximumPoint.Y - depth;
			if (!isFlange)
			{
				bottom = solid.MinimumPoint.Y - 0.26;
				top = solid.MinimumPoint.Y + depth;
			}
			// Y is set to the middle of the same band as in PlateCutting.
			double middle = (bottom + top) / 2.0;
			// Reference 3 measures the end level down from the highest slab hit at this position.
			// The other references use endZ directly as the level.
			if (index == 3)
			{
				double maxZ = 0.0;
				GetMaxZ(ref maxZ, intersections);
				start.Z = startZ;
				end.Z = maxZ - endZ;
			}
			else
			{
				start.Z = startZ;
				end.Z = endZ;
			}
			start.Y = middle;
			end.Y = middle;
			// Outline: a neck of topWidth centred on the point, running from startZ and widening
			// to a foot that is bottomHeight tall at the end level, reaching leftWidth to the left
			// and rightWidth to the right. With topWidth 40, both widths 60 and height 30, the
			// neck spans X-20..X+20 and the foot X-60..X+60.
			double halfWidth = topWidth / 2.0;
			Point topLeft = new Point(start);
			topLeft.X -= halfWidth;
			Point topRight = new Point(start);
			topRight.X += halfWidth;
			Point bottomLeft = new Point(end);
			bottomLeft.X -= leftWidth;
			Point bottomRight = new Point(end);
			bottomRight.X += rightWidth;
			Point bottomLeftUp = new Point(bottomLeft);
			bottomLeftUp.Z += bottomHeight;
			Point bottomRightUp = new Point(bottomRight);
			bottomRightUp.Z += bottomHeight;
			Point neckLeft = new Point(bottomLeftUp);
			neckLeft.X += leftWidth - halfWidth;
			Point neckRight = new Point(bottomRightUp);
			neckRight.X -= rightWidth - halfWidth;
			ContourPlate plate = new ContourPlate();
			plate.AddContourPoint(new ContourPoint(topLeft, null));
			plate.AddContourPoint(new ContourPoint(neckLeft, null));
			plate.AddContourPoint(new ContourPoint(bottomLeftUp, null));
			plate.AddContourPoint(new ContourPoint(bottomLeft, null));
			plate.AddContourPoint(new ContourPoint(bottomRight, null));
			plate.AddContourPoint(new ContourPoint(bottomRightUp, null));
			plate.AddContourPoint(new ContourPoint(neckRight, null));
			plate.AddContourPoint(new ContourPoint(topRight, null));
			plate.Position.Plane = Position.PlaneEnum.MIDDLE;
			plate.Position.Depth = Position.DepthEnum.MIDDLE;
			// The profile text is a StringTable prefix plus the thickness depth + 0.26, with the
			// same replacement as the other cuts.
			string profile = StringTable.LookupString(21743) + (depth + 0.26).ToString();
			profile = profile.Replace(StringTable.LookupString(21739), StringTable.LookupString(21737));
			plate.Profile.ProfileString = profile;
			pelnovel.ModelTools.PartCut(slab, plate);
		}

		/// <summary>
		/// Cutting the slab with a rectangular beam.
		/// </summary>
		private void BeamCut(Point iPoint, double startZ, double endZ, double leftWidth, double rightWidth, double depth, Part slab, bool isFlange, int index, ArrayList intersections)
		{
			Point start = new Point(iPoint);
			Point end = new Point(iPoint);
			Solid solid = slab.GetSolid();
			if (index == 3)
			{
				double maxZ = 0.0;
				GetMaxZ(ref maxZ, intersections);
				start.Z = startZ;
				end.Z = maxZ - endZ;
			}
			else
			{
				start.Z = startZ;
				end.Z = endZ;
			}
			double bottom = solid.MaximumPoint.Y + 0.26;
			double top = solid.MaximumPoint.Y - depth;
			if (!isFlange)
			{
				bottom = solid.MinimumPoint.Y - 0.26;
				top = solid.MinimumPoint.Y + depth;
			}
			double middle = (bottom + top) / 2.0;
			start.Y = middle;
			end.Y = middle;
			// The beam's centre line moves by (left - right)/2, so it reaches leftWidth toward -X
			// and rightWidth toward +X. Widths 60 and 20 give centre X - 20 and width 80, covering
			// X-60..X+20.
			double shift = (leftWidth - rightWidth) / 2.0;
			start.X -= shift;
			end.X -= shift;
			Beam cutBeam = new Beam(start, end);
			// The profile is the width, a StringTable separator and the height depth + 0.26.
			string profile = (rightWidth + leftWidth).ToString() + StringTable.LookupString(21740) + (depth + 0.26).ToString();
			profile = profile.Replace(StringTable.LookupString(21739), StringTable.LookupString(21737));
			cutBeam.Profile.ProfileString = profile;
			cutBeam.Position.Depth = Position.DepthEnum.MIDDLE;
			cutBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
			pelnovel.ModelTools.PartCut(slab, cutBeam);
		}

		/// <summary>
		/// Finding the highest Z value of the given points.
		/// </summary>
		private void GetMaxZ(ref double maxZ, ArrayList points)
		{
			// An empty list leaves maxZ as passed.
			for (int i = 0; i < points.Count; i++)
			{
				Point point = points[i] as Point;
				if (i == 0)
				{
					maxZ = point.Z;
				}
				if (maxZ < point.Z)
				{
					maxZ = point.Z;
				}
			}
		}

		/// <summary>
		/// Calculating the notch level according to the selected reference of the wall.
		/// </summary>
		private void ComputeNotchLevel(ref double level, Point lowerPoint, Point upperPoint, int reference, double offset)
		{
			// References 0, 1 and 2 subtract offset from the lower point's Z, the mid Z or the
			// upper point's Z. Reference 3 uses offset itself as the level, and other values leave
			// level unchanged.
			switch (reference)
			{
				case 0:
					level = lowerPoint.Z - offset;
					break;
				case 1:
					level = (lowerPoint.Z + upperPoint.Z) / 2.0 - offset;
					break;
				case 2:
					level = upperPoint.Z - offset;
					break;
				case 3:
					level = offset;
					break;
			}
		}

		/// <summary>
		/// Ordering both point pairs so that the higher Z point comes first.
		/// </summary>
		private void OrderPointsByZ(ref Point first, ref Point second, ref Point third, ref Point fourth)
		{
			if (first.Z < second.Z)
			{
				Point temp = new Point(first);
				first = second;
				second = temp;
			}
			// The second pair is swapped when third is lower, so third ends up as the higher
			// point.
			if (third.Z < fourth.Z)
			{
				Point temp = new Point(fourth);
				fourth = third;
				third = temp;
			}
		}

		/// <summary>
		/// Finding the points with the lowest and the highest X value.
		/// </summary>
		private void PointOnWallWithOffset(ArrayList arrayList, ref Point lowestPoint, ref Point highestPoint)
		{
			for (int i = 0; i < arrayList.Count; i++)
			{
				Point arlistPt = arrayList[i] as Point;
				// The first point seeds both results, and later points replace them when they have
				// a smaller or larger X. An empty list leaves both null, which the callers test.
				if (lowestPoint == null && highestPoint == null)
				{
					lowestPoint = new Point(arlistPt);
					highestPoint = new Point(arlistPt);
					continue;
				}

				if (lowestPoint.X > arlistPt.X)
				{
					lowestPoint = new Point(arlistPt);
				}
				if (highestPoint.X < arlistPt.X)
				{
					highestPoint = new Point(arlistPt);
				}
			}
		}

		private double CutValue(double value)
		{
			// value is in radians. The result is 5 / sin(value), except at exactly 0 and 180
			// degrees, where 5 is returned; 90 degrees gives 5 and 30 degrees gives 10.
			double num = value * pelnovel.Constants.RAD_TO_DEG;
			if (num != 0.0)
			{
				if (value * pelnovel.Constants.RAD_TO_DEG == 180)
				{
					return 5;
				}
				return 5/(System.Math.Sin(value));
			}
			return 5;
		}

		private void IntersectSlab(ArrayList arrayList17, double flangeBoltBoxSwept, double cut9_TopHeightValueForWebF, Solid solidOfSlab)
		{
			ArrayList arrayIP = new ArrayList();
			// Five horizontal lines at Z 0 span the slab X range plus 5 on each side. The first
			// lies 0.26 below the given Y and the others step down by a fifth of the height, so Y
			// 100 and height 20 give 99.74, 96, 92, 88 and 84. All hits are appended.
			double step = cut9_TopHeightValueForWebF/5;
			int i = 0;
			while (i < 5)
			{
				if (i == 0)
				{
					arrayIP = solidOfSlab.Intersect(new Point(solidOfSlab.MinimumPoint.X - 5.0, flangeBoltBoxSwept - 0.26, 0.0),
						new Point(solidOfSlab.MaximumPoint.X + 5.0, flangeBoltBoxSwept - 0.26, 0.0));
				}
				else
				{
					arrayIP = solidOfSlab.Intersect(new Point(solidOfSlab.MinimumPoint.X - 5.0, flangeBoltBoxSwept - ((double) i*step),
						0.0), new Point(solidOfSlab.MaximumPoint.X + 5.0, flangeBoltBoxSwept - ((double) i*step), 0.0));
				}
				arrayList17.AddRange(arrayIP);
				arrayIP = new ArrayList();
				i++;
			}
		}

		private int LowestPoint(ArrayList a)
		{
			// Returns the index of the last point whose Z is below 0, or 0 when there is none.
			int z = 0;
			for (int i = 0; i < a.Count; i++)
			{
				Point c = a[i] as Point;
				double swep = c.Z;
				double lowestPoint = 0.0;

				if(swep < lowestPoint)
				{
					z = i;
				}
			}
			return z;
		}


		private void CutCopeToSlab(ArrayList list3, Part slab, double values, double z)
		{
			ContourPlate contourPlate = new ContourPlate();
			for (int i = 0; i < list3.Count; i++)
			{
				Point point23 = list3[i] as Point;
				contourPlate.AddContourPoint(new ContourPoint(point23, (Chamfer) null));
			}
			contourPlate.Position.Depth = Position.DepthEnum.MIDDLE;
			// The thickness values + z is formatted with the en-US culture, so it always uses a
			// decimal point.
			contourPlate.Profile.ProfileString = ((values + z).ToString(new CultureInfo("en-US")));
			pelnovel.ModelTools.PartCut(slab, contourPlate);
		}

		/// <summary>
		/// Sorting based on the Z values.
		/// </summary>
		/// <param name="totalMaxEdgePoint">New currentEdgePoint.</param>
		/// <param name="arrayList">Lst of edge points to be compared.</param>
		private void SortBasedonZ(ref Point totalMaxEdgePoint, ArrayList arrayList)
		{
			// The first point seeds the result, and later points replace it only with a strictly
			// higher Z, so ties keep the earlier one. An empty list leaves the ref unchanged.
			for (int i = 0; i < arrayList.Count; i++)
			{
				Point currentEdgePoint = arrayList[i] as Point;
				// inserting the first point
				if (i == 0)
				{
					totalMaxEdgePoint = currentEdgePoint;
				}

				// the highest Z point is retained
				if (totalMaxEdgePoint.Z < currentEdgePoint.Z)
				{
					totalMaxEdgePoint = currentEdgePoint;
				}
			}
		}

		/// <summary>
		/// computes Midpoint between two given points and return
		/// </summary>
		private Point MidPoint(Point _p1, Point _p2)
		{
			// Moves half the distance from _p1 along the unit direction, so (0,0,0) and (100,0,0)
			// give (50,0,0).
			Vector direction = new Vector(_p2 - _p1);
			direction.Normalize();
			double HalfLen = Tekla.Structures.Geometry3d.Distance.PointToPoint(_p2, _p1) / 2;
			Point midpoint = new Point(_p1 + HalfLen * direction);
			return midpoint;
		}

		/// <summary>
		/// Calculating the absolute area of the polygon in the XZ plane.
		/// </summary>
		double SignOfArea(ArrayList values)
		{
			// Shoelace formula over X and Z with wrap-around, returned as an absolute value. A 100
			// by 100 square gives 10000.
			double area = 0.0;
			for (int i = 0; i < values.Count; i++)
			{
				int j = (i + 1) % values.Count;
				area += ((Point) values[i]).X * ((Point) values[j]).Z;
				area -= ((Point) values[i]).Z * ((Point) values[j]).X;
			}
			area /= 2.0;
			if (area < 0.0)
			{
				return -area;
			}
			return area;
		}

		/// <summary>
		/// Calculating the direction vector with the user selected option.
		/// </summary>
		/// <param name="part1">Wall selected.</param>
		/// <param name="part2">Slab.</param>
		/// <param name="direction">Out the direction vector.</param>
		/// <param name="customerOption">User selected direction option.</param>
		/// <param name="coordWall">Helper coordinate system.</param>
		void GetCCPVertRotation(Part part1, Part part2, ref Vector direction, int customerOption, CoordinateSystem coordWall)
		{
			// vector2 is derived from the slab's direction and turned by IsSlabInMinusZ. Only
			// options 6 and 7 use it.
			bool inMinusZ = IsSlabInMinusZ(part2);
			slabSideLineBeam.Select();
			Point parLoc;
			Point parLoc2;
			Point referencePoint = firstPoint;
			Vector vector2 = null;
			// For a plate slab the longest contour edge is taken, the first one on ties.
			if (part2 is ContourPlate)
			{
				ContourPlate currCP = part2 as ContourPlate;
				int iLongNotch = 0;
				double dNotch = 0;
				for (int i = 0; i < currCP.Contour.ContourPoints.Count; i++)
				{
					double Distance = Tekla.Structures.Geometry3d.Distance.PointToPoint(
						(currCP.Contour.ContourPoints[i] as Point), currCP.Contour.ContourPoints[(i + 1) % currCP.Contour.ContourPoints.Count] as Point);
					if ((Compare.GT(Distance, dNotch)))
					{
						dNotch = Distance;
						iLongNotch = i;
					}
				}

				parLoc = currCP.Contour.ContourPoints[iLongNotch] as Point;
				parLoc2 = currCP.Contour.ContourPoints[(iLongNotch + 1) % currCP.Contour.ContourPoints.Count] as Point;
			}
			else
			{
				Beam b = part2 as Beam;
				CoordinateSystem csax = part2.GetCoordinateSystem();
				// For columns and strip footings, the local Y or Z axis with the larger Z
				// component is used. It is flipped to point toward the side where the slab box
				// reaches furthest from Z 0.
				if ((b.Type == Beam.BeamTypeEnum.COLUMN || b.Type == Beam.BeamTypeEnum.STRIP_FOOTING))
				{
					parLoc = csax.Origin;
					Vector ax = csax.AxisY;
					Vector az = Vector.Cross(csax.AxisX, csax.AxisY);
					ax.Normalize(500);
					az.Normalize(500);

					Solid solid = part2.GetSolid();
					if (Compare.GT(System.Math.Abs(ax.Z), System.Math.Abs(az.Z)))
					{
						if (Compare.GE(System.Math.Abs(solid.MinimumPoint.Z), System.Math.Abs(solid.MaximumPoint.Z)))
						{
							if (Compare.GT(ax.Z, 0)) { ax.X *= -1; ax.Y *= -1; ax.Z *= -1; }
						}
						else
						{
							if (Compare.LT(ax.Z, 0)) { ax.X *= -1; ax.Y *= -1; ax.Z *= -1; }
						}
						parLoc2 = csax.Origin + ax;
					}
					else
					{
						if (Compare.GE(System.Math.Abs(solid.MinimumPoint.Z), System.Math.Abs(solid.MaximumPoint.Z)))
						{
							if (Compare.GT(az.Z, 0)) { az.X *= -1; az.Y *= -1; az.Z *= -1; }
						}
						else
						{
							if (Compare.LT(az.Z, 0)) { az.X *= -1; az.Y *= -1; az.Z *= -1; }
						}
						parLoc2 = csax.Origin + az;
					}
				}
				else
				{
					// Other beams use their origin and their local X axis.
					parLoc = csax.Origin;
					parLoc2 = csax.Origin + csax.AxisX;
				}
			}

			// Of the two opposite 500-long vectors, measured as points from the origin, the one
			// farther from firstPoint is kept.
			Vector normalLine = new Vector(parLoc - parLoc2);
			Vector v1 = new Vector(parLoc2 - parLoc);
			normalLine.Normalize(500.0);
			v1.Normalize(500.0);

			if (Tekla.Structures.Geometry3d.Distance.PointToPoint(normalLine, referencePoint) > Tekla.Structures.Geometry3d.Distance.PointToPoint(v1, referencePoint))
			{
				vector2 = new Vector(normalLine);
			}
			else
			{
				vector2 = new Vector(v1);
			}

			// When the slab is not mainly below Z 0, X and Z of vector2 are negated.
			if (!inMinusZ)
			{
				vector2.X *= -1;
				vector2.Z *= -1;
			}

			part1.Select();

			// Customer input for vertical orientation
			if (customerOption == 0)
			{
				// Options: 0 +X, 1 -X, 2 +Z, 3 -Z, 4 and 5 along or against the helper beam, 6 and
				// 7 the slab-derived vector with Z made non-negative or non-positive, 8 +Y, 9 -Y,
				// and any other value +Y.
				direction = new Vector(1000.0, 0.0, 0.0);
			}
			else if (customerOption == 1)
			{
				direction = new Vector(-1000.0, 0.0, 0.0);
			}
			else if (customerOption == 2)
			{
				direction = new Vector(0.0, 0.0, 1000.0);
			}
			else if (customerOption == 3)
			{
				direction = new Vector(0.0, 0.0, -1000.0);
			}
			else if (customerOption == 4)
			{
				// Along the slab side line
				direction = new Vector(slabSideLineBeam.EndPoint - slabSideLineBeam.StartPoint);
			}
			else if (customerOption == 5)
			{
				// Against the slab side line
				direction = new Vector(slabSideLineBeam.StartPoint - slabSideLineBeam.EndPoint);
			}
			else if (customerOption == 6)
			{
				// A vector2 parallel to the XY plane gives no intersection. It is then turned in
				// the XZ plane by mapping (x, y, z) to (-z, y, x) before the sign test.
				var line1 = new Line(new Point(0.0, 0.0, 0.0), vector2);
				var xyPlane = new GeometricPlane(new Point(0.0, 0.0, 0.0), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
				Point intersectionPoint = Intersection.LineToPlane(line1, xyPlane);
				if (intersectionPoint == null) // Horizontal condition
				{
					vector2 = new Vector(-vector2.Z, vector2.Y, vector2.X);
					Vector directionTestVector = new Vector(vector2);
					directionTestVector.Normalize(500.0);
					if (directionTestVector.Z < 0)
					{
						vector2 *= -1;
					}
				}
				else if (vector2.Z < 0)
				{
					vector2 *= -1;
				}
				direction = new Vector(vector2.X, vector2.Y, vector2.Z);
			}
			else if (customerOption == 7)
			{
				// Option 7 is opposite of 6
				var line1 = new Line(new Point(0.0, 0.0, 0.0), vector2);
				var xyPlane = new GeometricPlane(new Point(0.0, 0.0, 0.0), new Vector(100.0, 0.0, 0.0), new Vector(0.0, 100.0, 0.0));
				Point ispt = Intersection.LineToPlane(line1, xyPlane);
				if (ispt == null) // Horizontal condition
				{
					vector2 = new Vector(-vector2.Z, vector2.Y, vector2.X);
					Vector directionTestVector = new Vector(vector2);
					directionTestVector.Normalize(500.0);
					if (directionTestVector.Z > 0)
					{
						vector2 *= -1;
					}
				}
				else if (vector2.Z > 0)
				{
					vector2 *= -1;
				}
				direction = new Vector(vector2.X, vector2.Y, vector2.Z);
			}
			else if (customerOption == 8)
			{
				direction = new Vector(0.0, 1000.0, 0.0);
			}
			else if (customerOption == 9)
			{
				direction = new Vector(0.0, -1000.0, 0.0);
			}
			else
			{
				direction = new Vector(0.0, 1000.0, 0.0);
			}

			// Every result is scaled to length 100.
			direction.Normalize(100.0);
		}

		/// <summary>
		/// Deleting temporary beams slabsidelinebeam and slabsidebeamforcuts.
		/// </summary>
		public void deleteTempBeam()
		{
			// Both helper beams must have been inserted first. The static fields still hold the
			// deleted objects afterward.
			slabSideLineBeam.Delete();
			slabSideBeamForCuts.Delete();
		}

		/// <summary>
		/// Checking the current slab is lower or mainly in minus Z direction according to the current coordinate system.
		/// </summary>
		/// <param name="slab"></param>
		/// <returns></returns>
		public bool IsSlabInMinusZ(Part slab)
		{
			slab.Select();
			Solid solid = slab.GetSolid();
			double ptMinZ = solid.MinimumPoint.Z;
			double PtMaxZ = solid.MaximumPoint.Z;
			double slabMinZ = System.Math.Abs(ptMinZ);
			double slabMaxZ = System.Math.Abs(PtMaxZ);
			bool InMinusZ = true;
			// The Z extreme with the larger magnitude decides: negative means minus Z and positive
			// means not. When that value is zero within tolerance the result stays true, so Z
			// -300..50 gives true and 10..200 gives false.
			if (Compare.GE(slabMinZ, slabMaxZ))
			{
				if (Compare.LT(ptMinZ, 0))
				{
					InMinusZ = true; // below
				}
				else if (Compare.GT(ptMinZ, 0))
				{
					InMinusZ = false; // above
				}
			}
			else
			{
				if (Compare.GT(PtMaxZ, 0))
				{
					InMinusZ = false;
				}
				else if (Compare.LT(PtMaxZ, 0))
				{
					InMinusZ = true;
				}
			}
			return InMinusZ;
		}
	}

}
