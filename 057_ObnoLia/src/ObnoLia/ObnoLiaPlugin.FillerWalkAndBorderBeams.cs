/*
 * Walks a slab strip one plane at a time along the X axis. At each step it collects the points
 * where the cutting plane meets the left and right main object lists, optional filler objects and
 * optional side slab lists, and turns that step into a group of filigree parts.
 * CalculateFillerOutline keeps a running index into each list and a moving origin a, which it
 * copies into coordinateRes before every CollectPlanePoints call so that each call reads the plane
 * at the current position. Each step samples the start plane, looks ahead one slab width to build
 * a working plane, then advances half a width to a middle line and another half to an end line. It
 * passes the point lists to AddFiligreeObjects and AddSideFiligree and stores the resulting parts
 * in partGroups. CreateFiligreeParts adds optional left and right border beams to a filigree's
 * part list inside a SetPlane Begin/End bracket.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Datatype;
using TSM = Tekla.Structures.Model;
using TSP = Tekla.Structures.Plugins;

namespace ObnoLia
{
	public partial class ObnoLiaPlugin
		: PluginBase
	{
		/// <summary>
		/// Starts at point a and makes one slab step per loop pass, moving toward negative X when
		/// bStartDir is true and toward positive X otherwise. coordinateRes is both input and
		/// output: when the method returns, its Origin is the start of the step after the last one.
		/// </summary>
		private void CalculateFillerOutline(Point a, GeometricPlane coordinate, bool bStartDir, ref GeometricPlane coordinateRes)
		{
			// Each index is the list position FindFirstGreaterIndex picks for a.
			// CollectPlanePoints advances these by ref as the walk proceeds, and the loop tests
			// compare them with 0 and with the list counts.
			int leftMainIndex = FindFirstGreaterIndex(a, LeftMainObjList);
			int rightMainIndex = FindFirstGreaterIndex(a, RightMainObjList);
			int leftSecIndex = FindFirstGreaterIndex(a, LeftSecObjList);
			int rightSecIndex = FindFirstGreaterIndex(a, RightSecObjList);
			int leftSecInIndex = -1; int rightSecInIndex = -1;
			if (settings.MainLeftSlab == 1)
				leftSecInIndex = FindFirstGreaterIndex(a, LeftSecInObjList);
			if (settings.MainRightSlab == 1)
				rightSecInIndex = FindFirstGreaterIndex(a, RightSecInObjList);
			List<Point> listForLeft = new List<Point>(); List<Point> listForLeftSecond = new List<Point>();
			List<Point> listForRight = new List<Point>(); List<Point> listForRightSecond = new List<Point>();
			List<Point> intersecGABWP = new List<Point>(); List<Point> listForLeftSec = new List<Point>();
			List<Point> listForRightSec = new List<Point>();
			List<Point> listForLeftSecIn = new List<Point>();
			GeometricPlane tempPlane;
			int iNullInOut = 0;
			// goLeft is -1 when walking with bStartDir, so the look-ahead shift below moves toward
			// negative X; otherwise it is +1.
			int goLeft = 1;
			if (bStartDir)
				goLeft = -1;
			// The walk starts only if a main list still has an object in the walking direction: an
			// index of at least 0 when walking backward, or an index below the list count when
			// walking forward.
			bool bDoIntersect = (((bStartDir && ((leftMainIndex >= 0) || (rightMainIndex >= 0)) || (!bStartDir && ((leftMainIndex < LeftMainObjList.Count) || (rightMainIndex < RightMainObjList.Count)))) && (iNullInOut < 200)));
			while (bDoIntersect)
			{
				++iNullInOut;
				// These buffers are reused on every pass, so they are emptied first.
				// listForLeftSecIn also serves as a scratch output list that later steps clear
				// before reusing.
				listForLeft.Clear();
				listForLeftSecond.Clear();
				listForRightSecond.Clear();
				intersecGABWP.Clear();
				listForRight.Clear();
				listForLeftSec.Clear();
				listForRightSec.Clear();
				listForLeftSecIn.Clear();
				// bDoBeam starts false when neither side has a filler object. With a filler, the
				// filler overloads of CollectPlanePoints may change it by ref, and a true value at
				// the end of a pass stops the loop after that single step.
				bool bDoBeam = true;
				if ((LeftMainFillerObject == null) && (RightMainFillerObject == null))
					bDoBeam = false;
				if (LeftMainFillerObject == null)
				{
					// Without a filler the plain overload is used, with the opposite side's list
					// passed along. Both sides' start-plane points land in listForLeft, while the
					// extra side points go to intersecGABWP for the left and to listForRight for
					// the right.
					listForLeft.AddRange(CollectPlanePoints(LeftMainObjList, coordinate, coordinateRes, bStartDir, RightMainObjList, ref leftMainIndex, ref intersecGABWP, false));
				}
				else
				{
					listForLeft.AddRange(CollectPlanePoints(LeftMainFillerObject, LeftMainObjList, RightMainObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainLeftDist, ref intersecGABWP, false, ref bDoBeam, ref leftMainIndex, false));
				}
				if (RightMainFillerObject == null)
				{
					listForLeft.AddRange(CollectPlanePoints(RightMainObjList, coordinate, coordinateRes, bStartDir, LeftMainObjList, ref rightMainIndex, ref listForRight, false));
				}
				else
				{
					listForLeft.AddRange(CollectPlanePoints(RightMainFillerObject, RightMainObjList, LeftMainObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainRightDist, ref listForRight, true, ref bDoBeam, ref rightMainIndex, false));
				}
				// A side slab is sampled only when its flag is 1. With a filler, the inner list is
				// read through the filler overload using LeftRightDist.
				if (settings.MainLeftSlab == 1)
				{
					if (LeftMainFillerObject == null)
					{
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, LeftSecInObjList, ref leftSecIndex, ref listForLeftSec, false));
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecInObjList, coordinate, coordinateRes, bStartDir, LeftSecObjList, ref leftSecInIndex, ref listForLeftSecIn, false));
					}
					else
					{
						// The filler call runs first and advances leftSecInIndex, but its points
						// are appended after the outer list's points.
						List<Point> temp = CollectPlanePoints(LeftMainFillerObject, LeftSecInObjList, LeftSecObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.LeftRightDist, ref listForLeftSecIn, true, ref bDoBeam, ref leftSecInIndex, false);
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, LeftSecInObjList, ref leftSecIndex, ref listForLeftSec, false));
						listForLeftSecond.AddRange(temp);
					}
				}
				if (settings.MainRightSlab == 1)
				{
					if (RightMainFillerObject == null)
					{
						listForRightSecond.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, RightSecInObjList, ref rightSecIndex, ref listForRightSec, false));
						listForRightSecond.AddRange(CollectPlanePoints(RightSecInObjList, coordinate, coordinateRes, bStartDir, RightSecObjList, ref rightSecInIndex, ref listForLeftSecIn, false));
					}
					else
					{
						List<Point> temp = CollectPlanePoints(RightMainFillerObject, RightSecInObjList, RightSecObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.RightLeftDist, ref listForLeftSecIn, false, ref bDoBeam, ref rightSecInIndex, false);
						listForRightSecond.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, RightSecInObjList, ref rightSecIndex, ref listForRightSec, false));
						listForRightSecond.AddRange(temp);
					}
				}
				// resultIntersec starts with the start-plane points of both main sides, receives
				// the look-ahead points below and then feeds ComputeWorkingPlane.
				List<Point> resultIntersec = new List<Point>(listForLeft);
				// Look-ahead: a moves one SlabProfileWidth along X and is restored after sampling.
				// For example, a width of 600 while walking with bStartDir gives a shift of
				// (-600,0,0).
				Vector deltaCentre = new Vector(goLeft * settings.SlabProfileWidth, 0, 0);
				a += deltaCentre;
				coordinateRes.Origin = a;
				// Copies are used so that the look-ahead samples do not advance the real walk
				// indices leftMainIndex and rightMainIndex.
				int leftIndex = leftMainIndex;
				int rightIndex = rightMainIndex;
				// The main lists are sampled when either main index is still inside its list, or
				// when there are no side slabs. Otherwise the left side slab lists are tried, then
				// the right.
				if (((leftIndex >= 0) && (leftIndex < LeftMainObjList.Count)) ||
					(((rightIndex >= 0) && (rightIndex < RightMainObjList.Count)) ||
					((settings.MainLeftSlab == 0) && (settings.MainRightSlab == 0))))
				{
					if (RightMainFillerObject == null)
					{
						resultIntersec.AddRange(CollectPlanePoints(RightMainObjList, coordinate, coordinateRes, bStartDir, LeftMainObjList, ref rightIndex, ref listForLeftSecIn, false));
					}
					else
						resultIntersec.AddRange(CollectPlanePoints(RightMainFillerObject, RightMainObjList, LeftMainObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainRightDist, ref listForLeftSecIn, false, ref bDoBeam, ref rightIndex, false));
					if (LeftMainFillerObject == null)
					{
						resultIntersec.AddRange(CollectPlanePoints(LeftMainObjList, coordinate, coordinateRes, bStartDir, RightMainObjList, ref leftIndex, ref listForLeftSecIn, true));
					}
					else
						resultIntersec.AddRange(CollectPlanePoints(LeftMainFillerObject, LeftMainObjList, RightMainObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainLeftDist, ref listForLeftSecIn, true, ref bDoBeam, ref leftIndex, true));
				}
				else if ((settings.MainLeftSlab == 1) && (((leftSecIndex >= 0) && (leftSecIndex < LeftSecObjList.Count)) || ((leftSecInIndex >= 0) && (leftSecInIndex < LeftSecInObjList.Count))))
				{
					leftIndex = leftSecIndex;
					rightIndex = leftSecInIndex;
					// This branch replaces the main points with the left side slab's start-plane
					// points, so the working plane is derived from that side slab.
					resultIntersec = new List<Point>(listForLeftSecond);
					if (LeftMainFillerObject == null)
					{
						resultIntersec.AddRange(CollectPlanePoints(LeftSecInObjList, coordinate, coordinateRes, bStartDir, LeftSecObjList, ref rightIndex, ref listForLeftSecIn, false));
						resultIntersec.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, LeftSecInObjList, ref leftIndex, ref listForLeftSecIn, true));
					}
					else
					{
						List<Point> temp = CollectPlanePoints(LeftMainFillerObject, LeftSecInObjList, LeftSecObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.LeftRightDist, ref listForLeftSecIn, true, ref bDoBeam, ref rightIndex, false);
						resultIntersec.AddRange(temp);
						// temp is reassigned to the inner list only so it can be passed as the
						// opposite list to the outer call.
						temp = LeftSecInObjList;
						resultIntersec.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, temp, ref leftIndex, ref listForLeftSecIn, true));
					}
				}
				else if ((settings.MainRightSlab == 1))
				{
					// The right-side branch runs whenever the right slab flag is 1 and the earlier
					// tests failed; its indices are not checked here.
					leftIndex = rightSecIndex;
					rightIndex = rightSecInIndex;
					resultIntersec = new List<Point>(listForRightSecond);
					if (RightMainFillerObject == null)
					{
						resultIntersec.AddRange(CollectPlanePoints(RightSecInObjList, coordinate, coordinateRes, bStartDir, RightSecObjList, ref rightIndex, ref listForLeftSecIn, false));
						resultIntersec.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, RightSecInObjList, ref leftIndex, ref listForLeftSecIn, true));
					}
					else
					{
						List<Point> temp = CollectPlanePoints(RightMainFillerObject, RightSecInObjList, RightSecObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.RightLeftDist, ref listForLeftSecIn, false, ref bDoBeam, ref rightIndex, false);
						resultIntersec.AddRange(temp);
						temp = RightSecInObjList;
						resultIntersec.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, temp, ref leftIndex, ref listForLeftSecIn, true));
					}
				}
				// Undoes the look-ahead shift, so a and coordinateRes are back at the start plane.
				a -= deltaCentre;
				coordinateRes.Origin = a;
				CoordinateSystem beamCoordinate;
				// The initial plane through a spans the X and Z axes. ComputeWorkingPlane replaces
				// it using resultIntersec and also returns the beam coordinate system and a
				// direction in deltaCentre.
				GeometricPlane coordinateForBeam = new GeometricPlane(new Point(a), new Vector(1.0, 0, 0), new Vector(0, 0, 1));
				coordinateForBeam = ComputeWorkingPlane(coordinateForBeam, coordinateRes, ref resultIntersec, out beamCoordinate, out deltaCentre);
				deltaCentre.Normalize();
				// Flips the direction so its X component follows the walk: not positive when
				// bStartDir is true, not negative otherwise. beamCoordinate.AxisX gets the same
				// treatment below.
				if (((Compare.GT(deltaCentre.X, 0)) && (bStartDir != false)) || ((Compare.LT(deltaCentre.X, 0)) && (bStartDir == false)))
					deltaCentre *= -1;
				if (((Compare.GT(beamCoordinate.AxisX.X, 0)) && (bStartDir != false)) || ((Compare.LT(beamCoordinate.AxisX.X, 0)) && (bStartDir == false)))
					beamCoordinate.AxisX *= -1;
				// intersectLine is the line where the working plane meets the start plane.
				Line intersectLine = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(coordinateForBeam, coordinateRes);
				if (intersectLine == null)
					intersectLine = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(coordinateForBeam, coordinateRes);
				Line middleLine;
				// a moves half a slab width along the normalized walking direction to give
				// middleLine, then another half to reach the end plane; for a width of 600 that is
				// 300 and then 300.
				Vector tempVector = deltaCentre;
				tempVector.Normalize();
				a += new Point(tempVector * (settings.SlabProfileWidth / 2.0));
				coordinateRes.Origin = a;
				middleLine = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(coordinateForBeam, coordinateRes);
				a += new Point(tempVector * (settings.SlabProfileWidth / 2.0));
				coordinateRes.Origin = a;
				coordinateRes.Origin = a;
				// End-plane samples use the real indices, so these calls advance the walk. Right
				// is sampled before left here, the reverse of the start-plane order, and main
				// points follow the start-plane points in listForLeft.
				listForLeftSecIn.Clear();
				if (RightMainFillerObject == null)
				{
					listForLeft.AddRange(CollectPlanePoints(RightMainObjList, coordinate, coordinateRes, bStartDir, LeftMainObjList, ref rightMainIndex, ref listForLeftSecIn, false));
				}
				else
					listForLeft.AddRange(CollectPlanePoints(RightMainFillerObject, RightMainObjList, LeftMainObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainRightDist, ref listForLeftSecIn, true, ref bDoBeam, ref rightMainIndex, false));
				// Each side's extra end-plane points pass through listForLeftSecIn into
				// listForRight or intersecGABWP.
				listForRight.AddRange(listForLeftSecIn);
				listForLeftSecIn.Clear();
				if (LeftMainFillerObject == null)
				{
					listForLeft.AddRange(CollectPlanePoints(LeftMainObjList, coordinate, coordinateRes, bStartDir, RightMainObjList, ref leftMainIndex, ref listForLeftSecIn, true));
				}
				else
					listForLeft.AddRange(CollectPlanePoints(LeftMainFillerObject, LeftMainObjList, RightMainObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.MainLeftDist, ref listForLeftSecIn, false, ref bDoBeam, ref leftMainIndex, true));
				intersecGABWP.AddRange(listForLeftSecIn);
				// Side slab end points follow the same pattern, inner list first. The inner call's
				// scratch output is discarded by Clear, and only the outer list's extra points are
				// kept.
				if (settings.MainLeftSlab == 1)
				{
					if (LeftMainFillerObject == null)
					{
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecInObjList, coordinate, coordinateRes, bStartDir, LeftSecObjList, ref leftSecInIndex, ref listForLeftSecIn, false));
						listForLeftSecIn.Clear();
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, LeftSecInObjList, ref leftSecIndex, ref listForLeftSecIn, true));
						listForLeftSec.AddRange(listForLeftSecIn);
					}
					else
					{
						List<Point> temp;
						temp = CollectPlanePoints(LeftMainFillerObject, LeftSecInObjList, LeftSecObjList, LeftMainFillerContour, coordinate, coordinateRes, bStartDir, settings.LeftRightDist, ref listForLeftSecIn, true, ref bDoBeam, ref leftSecInIndex, false);
						listForLeftSecIn.Clear();
						listForLeftSecond.AddRange(temp);
						temp = LeftSecInObjList;
						listForLeftSecond.AddRange(CollectPlanePoints(LeftSecObjList, coordinate, coordinateRes, bStartDir, temp, ref leftSecIndex, ref listForLeftSecIn, true));
						listForLeftSec.AddRange(listForLeftSecIn);
					}
				}
				if (settings.MainRightSlab == 1)
				{
					if (RightMainFillerObject == null)
					{
						listForRightSecond.AddRange(CollectPlanePoints(RightSecInObjList, coordinate, coordinateRes, bStartDir, RightSecObjList, ref rightSecInIndex, ref listForLeftSecIn, false));
						listForLeftSecIn.Clear();
						listForRightSecond.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, RightSecInObjList, ref rightSecIndex, ref listForLeftSecIn, true));
						listForRightSec.AddRange(listForLeftSecIn);
					}
					else
					{
						List<Point> temp;
						temp = CollectPlanePoints(RightMainFillerObject, RightSecInObjList, RightSecObjList, RightMainFillerContour, coordinate, coordinateRes, bStartDir, settings.RightLeftDist, ref listForLeftSecIn, false, ref bDoBeam, ref rightSecInIndex, false);
						listForLeftSecIn.Clear();
						listForRightSecond.AddRange(temp);
						temp = RightSecInObjList;
						listForRightSecond.AddRange(CollectPlanePoints(RightSecObjList, coordinate, coordinateRes, bStartDir, temp, ref rightSecIndex, ref listForLeftSecIn, true));
						listForRightSec.AddRange(listForLeftSecIn);
					}
				}
				// middleLineEnd is the working plane's line on the end plane.
				Line middleLineEnd = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(coordinateForBeam, coordinateRes);
				Vector resultDirection;
				List<Part> tempListResultBeams = new List<Part>();
				// Only forward walks reorder, and only lists holding exactly four points go
				// through RotatePointOrder; all other lists pass through as collected.
				if (bStartDir == false)
				{
					if (listForLeft.Count == 4)
						PolygonGeometry.RotatePointOrder(ref listForLeft);
					if (listForLeftSecond.Count == 4)
						PolygonGeometry.RotatePointOrder(ref listForLeftSecond);
					if (listForRightSecond.Count == 4)
						PolygonGeometry.RotatePointOrder(ref listForRightSecond);
				}
				// AddFiligreeObjects builds the main parts into tempListResultBeams and returns
				// tempPlane and resultDirection. The side calls reuse those values, so it must run
				// first.
				AddFiligreeObjects(listForLeft, out tempPlane, intersectLine, middleLineEnd, middleLine, ref tempListResultBeams, coordinateForBeam, ref beamCoordinate, out resultDirection, bStartDir, intersecGABWP, listForRight);
				if (settings.MainLeftSlab == 1)
				{
					// The end line is passed to a side slab only when both its inner and outer
					// indices are still inside their lists; otherwise null is passed in its place.
					if ((leftSecInIndex >= 0) && (leftSecInIndex < LeftSecInObjList.Count) && (leftSecIndex >= 0) && (leftSecIndex < LeftSecObjList.Count))
						AddSideFiligree(listForLeftSecond, tempPlane, intersectLine, middleLineEnd, middleLine, ref tempListResultBeams, beamCoordinate, resultDirection, true, bStartDir, listForLeftSec);
					else
						AddSideFiligree(listForLeftSecond, tempPlane, intersectLine, null, middleLine, ref tempListResultBeams, beamCoordinate, resultDirection, true, bStartDir, listForLeftSec);
				}
				if (settings.MainRightSlab == 1)
				{
					if ((rightSecInIndex >= 0) && (rightSecInIndex < RightSecInObjList.Count) && (rightSecIndex >= 0) && (rightSecIndex < RightSecObjList.Count))
						AddSideFiligree(listForRightSecond, tempPlane, intersectLine, middleLineEnd, middleLine, ref tempListResultBeams, beamCoordinate, resultDirection, false, bStartDir, listForRightSec);
					else
						AddSideFiligree(listForRightSecond, tempPlane, intersectLine, null, middleLine, ref tempListResultBeams, beamCoordinate, resultDirection, false, bStartDir, listForRightSec);
				}
				// Each pass stores its parts as one group in partGroups, even when the part list
				// is empty.
				partGroups.Add(tempListResultBeams);
				// A positive PlayBetweenSlabs moves the next start plane that far past the end
				// plane along the walking direction, so a value of 10 leaves a gap of 10. Zero or
				// a negative value adds no gap.
				if (settings.PlayBetweenSlabs > 0)
				{
					deltaCentre.Normalize(settings.PlayBetweenSlabs);
					a += deltaCentre;
					coordinateRes.Origin = a;
				}
				if (bDoBeam)
					break;
				// Backward walks continue while any main index, or any side index of an enabled
				// side, is still at least 0. Forward walks continue while any such index is below
				// its list count.
				if (bStartDir)
					bDoIntersect = ((leftMainIndex >= 0) || (rightMainIndex >= 0) || ((settings.MainLeftSlab == 1) && ((leftSecIndex >= 0) || (leftSecInIndex >= 0))) || ((settings.MainRightSlab == 1) && ((rightSecIndex >= 0) || (rightSecInIndex >= 0))));
				else if ((leftMainIndex < LeftMainObjList.Count) || (rightMainIndex < RightMainObjList.Count) || ((settings.MainLeftSlab == 1) && ((leftSecIndex < LeftSecObjList.Count) || (leftSecInIndex < LeftSecInObjList.Count))))
					bDoIntersect = true;
				else if (settings.MainRightSlab == 1)
				{
					if (rightSecIndex >= RightSecObjList.Count)
						bDoIntersect = (rightSecInIndex < RightSecInObjList.Count);
					else
						bDoIntersect = true;
				}
				else
					bDoIntersect = false;
			}
		}


		/// <summary>
		/// Adds at most one left and one right border beam to listForCreating for a filigree. A
		/// side gets a beam only when its border setting is 1, that side has no side slab, and it
		/// has at least two border points.
		/// </summary>
		private void CreateFiligreeParts(FiligreeObject filigreeObject, ref List<Part> listForCreating)
		{
			bool bLeftBorder = false;
			bool bRightBorder = false;
			if (settings.LeftBorder == 1)
			{
				if ((settings.MainLeftSlab == 0) && (filigreeObject.leftBorderPoints.Count > 1))
					bLeftBorder = true;
			}
			if ((settings.RightBorder == 1) && (settings.MainRightSlab == 0) && (filigreeObject.rightBorderPoints.Count > 1))
				bRightBorder = true;
			//For begin\end beams
			if (bLeftBorder || bRightBorder)
			{
				int goLeft = 1;
				// tempOutPoint sits one slab thickness above the filigree origin. It is registered
				// with setPlane before Begin, and its Z is read afterwards to choose the sign of
				// the border offset.
				Point tempOutPoint = new Point(filigreeObject.filigreeCoordinate.Origin);
				tempOutPoint += new Vector(0, 0, settings.SlabProfileThickness);
				// The two check points lie on intersectLine, 100 units apart, or on middleLine
				// when that line exists and has a non-zero direction. They are passed to
				// AddBeamCuts.
				Point tempCheckPointOne = new Point(filigreeObject.intersectLine.Origin);
				Point tempCheckPointSecond = new Point(filigreeObject.intersectLine.Origin + 100 * filigreeObject.intersectLine.Direction);
				if ((filigreeObject.middleLine != null) && (filigreeObject.middleLine.Direction != new Vector()))
				{
					tempCheckPointOne = new Point(filigreeObject.middleLine.Origin);
					tempCheckPointSecond = new Point(filigreeObject.middleLine.Origin + 100 * filigreeObject.middleLine.Direction);
				}
				// setPlane is given the intersection and border points, the check points,
				// tempOutPoint and the parts already created. Begin is then called with the
				// filigree coordinate system, and every Z value below is read after Begin.
				SetPlane setPlane = new SetPlane(model);
				setPlane.AddList(filigreeObject.intersectionPoints);
				setPlane.AddList(filigreeObject.leftBorderPoints);
				setPlane.AddList(filigreeObject.rightBorderPoints);
				setPlane.AddPoints(new Point[] { tempCheckPointOne, tempCheckPointSecond });
				setPlane.AddPoints(new Point[] { tempOutPoint });
				setPlane.AddList(listForCreating);
				setPlane.Begin(filigreeObject.filigreeCoordinate);
				// The lowest Z of the intersection polygon is the fallback height for both border
				// beams.
				Constants.PolygonProperties resultOfPolygon = PolygonGeometry.GetPolygonProperties(filigreeObject.intersectionPoints);
				double tempHeightFiligree = resultOfPolygon.minZ;
				// A negative Z for tempOutPoint after Begin sets the sign to -1, so the thickness
				// offset below goes downward instead of upward.
				if (Compare.LT(tempOutPoint.Z, 0))
					goLeft = -1;
				if (bLeftBorder)
				{
					Point firstBottomPoint = new Point(filigreeObject.leftBorderPoints[0]);
					Point secondBottomPoint = new Point(filigreeObject.leftBorderPoints[1]);
					// For slab type 0, the left beam takes its height from the end point of the
					// last part in listForCreating, cast to Beam. With no parts, or with any other
					// slab type, it uses the polygon's minimum Z.
					if (settings.SlabType == 0)
					{
						if (listForCreating.Count > 0)
						{
							firstBottomPoint.Z = ((Tekla.Structures.Model.Beam)listForCreating[listForCreating.Count - 1]).EndPoint.Z;
							secondBottomPoint.Z = ((Tekla.Structures.Model.Beam)listForCreating[listForCreating.Count - 1]).EndPoint.Z;
						}
						else
						{
							firstBottomPoint.Z = tempHeightFiligree;
							secondBottomPoint.Z = tempHeightFiligree;
						}
					}
					else
					{
						firstBottomPoint.Z = tempHeightFiligree;
						secondBottomPoint.Z = tempHeightFiligree;
					}
					// Border position 0 shifts both points by one slab thickness in the chosen
					// sign and later sets depth FRONT. Any other value keeps the height and uses
					// BEHIND.
					if (settings.BorderPosition == 0)
					{
						firstBottomPoint.Z += settings.SlabProfileThickness * goLeft;
						secondBottomPoint.Z += settings.SlabProfileThickness * goLeft;
					}
					// The left beam's position plane is LEFT when startDir is true and RIGHT
					// otherwise; the right border uses the opposite mapping.
					Position.PlaneEnum tempPlane = Position.PlaneEnum.LEFT;
					if (filigreeObject.startDir == false)
						tempPlane = Position.PlaneEnum.RIGHT;
					Tekla.Structures.Model.Beam leftBeam = null;
					if (TryCreatePrimaryBeam(firstBottomPoint, secondBottomPoint, out leftBeam, tempPlane))
					{
						// The new beam is cut, added to setPlane, and End is called before its
						// position is changed and Modify runs. Begin then reopens the bracket for
						// the right border beam.
						AddBeamCuts(ref leftBeam, filigreeObject.intersectionPoints, tempCheckPointOne, tempCheckPointSecond);
						setPlane.AddModelObjects(new ModelObject[] { leftBeam });
						setPlane.End();
						if (settings.BorderPosition == 0)
							leftBeam.Position.Depth = Position.DepthEnum.FRONT;
						else
							leftBeam.Position.Depth = Position.DepthEnum.BEHIND;
						leftBeam.Position.Plane = tempPlane;
						leftBeam.Modify();
						listForCreating.Add(leftBeam);
						setPlane.Begin(filigreeObject.filigreeCoordinate);
					}
				}
				if (bRightBorder)
				{
					Point firstBottomPoint = new Point(filigreeObject.rightBorderPoints[0]);
					Point secondBottomPoint = new Point(filigreeObject.rightBorderPoints[1]);
					if (settings.SlabType == 0)
					{
						if (listForCreating.Count > 0)
						{
							// Height comes from the start point of the second-to-last part, or of
							// the only part when there is just one. For example, with four parts
							// index 2 is read, which skips a left border beam just appended at
							// index 3.
							int modController = listForCreating.Count - 1;
							if (listForCreating.Count > 1)
								modController = listForCreating.Count - 2;
							firstBottomPoint.Z = ((Tekla.Structures.Model.Beam)listForCreating[modController]).StartPoint.Z;
							secondBottomPoint.Z = ((Tekla.Structures.Model.Beam)listForCreating[modController]).StartPoint.Z;
						}
						else
						{
							firstBottomPoint.Z = tempHeightFiligree;
							secondBottomPoint.Z = tempHeightFiligree;
						}
					}
					else
					{
						firstBottomPoint.Z = tempHeightFiligree;
						secondBottomPoint.Z = tempHeightFiligree;
					}
					if (settings.BorderPosition == 0)
					{
						firstBottomPoint.Z += settings.SlabProfileThickness * goLeft;
						secondBottomPoint.Z += settings.SlabProfileThickness * goLeft;
					}
					Position.PlaneEnum tempPlane = Position.PlaneEnum.LEFT;
					if (filigreeObject.startDir == true)
						tempPlane = Position.PlaneEnum.RIGHT;
					Tekla.Structures.Model.Beam rightBeam = null;
					// The right border is created with TryCreateSecondaryBeam, while the left one
					// uses TryCreatePrimaryBeam.
					if (TryCreateSecondaryBeam(firstBottomPoint, secondBottomPoint, out rightBeam, tempPlane))
					{
						AddBeamCuts(ref rightBeam, filigreeObject.intersectionPoints, tempCheckPointOne, tempCheckPointSecond);
						setPlane.AddModelObjects(new ModelObject[] { rightBeam });
						setPlane.End();
						if (settings.BorderPosition == 0)
							rightBeam.Position.Depth = Position.DepthEnum.FRONT;
						else
							rightBeam.Position.Depth = Position.DepthEnum.BEHIND;
						rightBeam.Position.Plane = tempPlane;
						rightBeam.Modify();
						listForCreating.Add(rightBeam);
						setPlane.Begin(filigreeObject.filigreeCoordinate);
					}
				}
				// Closes the bracket left open by the first Begin, or by the Begin after the last
				// created beam.
				setPlane.End();
			}
		}

	}
}
