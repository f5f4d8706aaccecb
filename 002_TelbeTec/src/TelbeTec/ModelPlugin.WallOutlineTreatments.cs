/*
 * Builds brick surface treatments on the front or back face of a wall part. BuildWallOutline
 * rotates an outline point list so that it starts at a chosen corner, and returns copies of the
 * points. CreateBrickTreatment projects and clamps an outline onto one face of the part and
 * creates the treatment through CreateSurfaceTreatment. It then reshapes the treatment's polygon
 * with ClampPointHeight, ApplyInclinedOffsets and the contour adjuster, checks the result with
 * ContainsAllPoints and sets its properties. ApplyInclinedOffsets edits the points of the list it
 * receives, so the caller sees the changes. Shared plugin fields such as structuresData,
 * wallLimits, wallSide and baseHeight supply all sizes.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace TelbeTec
{
	using System.Collections.Generic;
	using Tekla.Structures.Model;
	using Tekla.Structures.Geometry3d;
	using Tekla.Structures.Plugins;
	using Tekla.Structures.Model.UI;
	using Boolean = System.Boolean;
	using Tekla.Structures.Catalogs;
	using Tekla.Structures.Filtering;
	using Tekla.Structures.Filtering.Categories;

	using pelnovel;

	public partial class ModelPlugin : PluginBase
	{
		//
		internal void BuildWallOutline(ArrayList lstP, bool isLeftside, Tekla.Structures.Model.Solid _mainSolid, out double _mostBtLeft, out ArrayList _newLstP)
		{
			// _mostBtLeft is only ever set to baseHeight here.
			_mostBtLeft = baseHeight;

			// tempP holds a copy of the current pick, so scanning never changes the input points;
			// lstP must not be empty because lstP[0] seeds the pick.
			Point tempP = new Point();
			Point srtP = lstP[0] as Point;
			CopyPoint(srtP, ref tempP);

			// Left side: Z is compared first with GT, and X breaks EQ ties. For example, among
			// (0,0,300), (500,0,300) and (500,0,0), the pick becomes (500,0,300).
			if (isLeftside)
			{
				foreach (Point p in lstP)
				{
					if (p.Z.GT(tempP.Z)) { CopyPoint(p, ref tempP); }
					else if (p.Z.EQ(tempP.Z) && p.X.GT(tempP.X)) { CopyPoint(p, ref tempP); }
				}
			}
			else
			{
				// Other side: X is compared first with GT, and Z breaks EQ ties.
				foreach (Point p in lstP)
				{
					if (p.X.GT(tempP.X)) { CopyPoint(p, ref tempP); }
					else if (p.X.EQ(tempP.X) && p.Z.GT(tempP.Z)) { CopyPoint(p, ref tempP); }
				}
			}
			//

			int d = lstP.IndexOf(tempP);
			// if d == -1 mean it does not match Point anyway
			if (d == -1)
			{
				// This fallback runs when IndexOf finds no element equal to the copy. It compares
				// X, Y and Z with EQ, and the last matching point wins.
				foreach (Point p in lstP)
				{
					if (p.X.EQ(tempP.X) && p.Y.EQ(tempP.Y) && p.Z.EQ(tempP.Z)) { d = lstP.IndexOf(p); }
				}
			}
			//
			_newLstP = new ArrayList();
			// Walks once around the list from d and wraps to 0 after the last element. The result
			// keeps the same count and cyclic order but begins at the picked point; with 4 points
			// and d = 2, the order is 2, 3, 0, 1. Each entry is a new Point copied from the input.
			for (int t = 0; t < lstP.Count; t++)
			{
				Point _checkP = new Point();
				CopyPoint(lstP[d] as Point, ref _checkP);
				_newLstP.Add(_checkP);
				d++;
				if (d > lstP.Count - 1) { d = 0; }
			}
		}
		//
		private SurfaceTreatment CreateBrickTreatment(Part _part, ArrayList _sortPList, bool _isTopPanel)
		{
			// _sortPList2 and _sortPList1 are the same list object as _sortPList, so
			// SimplifyContour and then RemoveFlatPoints both act on the caller's list.
			ArrayList _sortPList2 = _sortPList;
			SimplifyContour(_sortPList2);
			ArrayList _sortPList1 = _sortPList;
			RemoveFlatPoints(_sortPList1);
			bool _isUpdate = false;
			Solid _sld = _part.GetSolid();
			Point pMax = new Point();
			Point pMin = new Point();
			// Default column width; it is replaced below by UpperWidth or BottomWidth, depending
			// on the panel.
			double _colWidth = 0.26;

			List<Point> _addSoldierPoint = new List<Point>();
			Contour _addSoldierContour = new Contour();

			// pMax and pMin start as the solid's bounding box corners and are then reshaped into
			// the box that is passed to CreateSurfaceTreatment.
			pMax = _sld.MaximumPoint;
			pMin = _sld.MinimumPoint;

			// Both corners start at the wall's minimum height; the panel branches may raise them.
			pMax.Z = wallLimits.MinimumHeight;
			pMin.Z = wallLimits.MinimumHeight;

			// Top panels use LeftTopCoComBox and bottom panels use LeftBotCoComBox. A value of 1
			// takes the solid's maximum X; any other value keeps wallLimits.MaximumLength.
			pMax.X = wallLimits.MaximumLength;
			//
			if (_isTopPanel && structuresData.LeftTopCoComBox == 1) { pMax.X = _sld.MaximumPoint.X; }
			else if (_isTopPanel && structuresData.LeftTopCoComBox == 0) { pMax.X = wallLimits.MaximumLength; }
			else if (!_isTopPanel && structuresData.LeftBotCoComBox == 1) { pMax.X = _sld.MaximumPoint.X; }
			else { pMax.X = wallLimits.MaximumLength; }
			//
			pMin.X = wallLimits.MinimumLenght;

			// wallSide 0 pins pMin.Y to the solid's maximum Y; any other value pins pMax.Y to the
			// solid's minimum Y.
			if (wallSide == 0) { pMin.Y = _sld.MaximumPoint.Y; }
			else { pMax.Y = _sld.MinimumPoint.Y; }

			Contour _contour = new Contour();

			if (_isTopPanel)
			{
				_colWidth = structuresData.UpperWidth;

				// Every outline point is moved onto the same Y as the box. A Z that is EQ or LT
				// the wall minimum height is set to exactly that height.
				foreach (Point p in _sortPList1)
				{
					if (wallSide == 0) { p.Y = _sld.MaximumPoint.Y; }
					else { p.Y = _sld.MinimumPoint.Y; }

					if (p.Z.EQ(wallLimits.MinimumHeight)) { p.Z = wallLimits.MinimumHeight; }
					if (p.Z.LT(wallLimits.MinimumHeight)) { p.Z = wallLimits.MinimumHeight; }
				}
				// _mostMinLeft is baseHeight; it is used only when TypeDistance is positive, to
				// set both corner heights.
				double _mostMinLeft = baseHeight;

				// Shortens the box by one brick and one joint. For example, MaximumLength 5000,
				// BrickPartLength1 215 and MortarWidth1 10 give pMax.X 4775.
				pMax.X -= (structuresData.BrickPartLength1 + structuresData.MortarWidth1);

				if (structuresData.TypeDistance > 0.0)
				{
					pMax.Z = _mostMinLeft + structuresData.MortarHeight1;
					pMin.Z = _mostMinLeft + structuresData.MortarHeight1;
				}

				// A BrickType1 of 2 lifts both corners by one UpperHeight plus one MortarHeight1.
				if (structuresData.BrickType1 == 2) 
				{
					pMax.Z += structuresData.UpperHeight + structuresData.MortarHeight1;
					pMin.Z += structuresData.UpperHeight + structuresData.MortarHeight1;
				}
			}
			else 
			{
				// Bottom panels follow the same steps with the second set of sizes, but have no EQ
				// snap and no TypeDistance offset.
				_colWidth = structuresData.BottomWidth;

				foreach (Point p in _sortPList1)
				{
					if (wallSide == 0) { p.Y = _sld.MaximumPoint.Y; }
					else { p.Y = _sld.MinimumPoint.Y; }

					if (p.Z.LT(wallLimits.MinimumHeight)) { p.Z = wallLimits.MinimumHeight; }
				}

				pMax.X -= (structuresData.BrickPartLength2 + structuresData.MortarWidth2);

				if (structuresData.BrickType2 == 2) 
				{
					pMax.Z += structuresData.BottomHeight + structuresData.MortarHeight2;
					pMin.Z += structuresData.BottomHeight + structuresData.MortarHeight2;
				}
			}

			// Simplified again after the Y projection and Z clamping, before the points become the
			// contour.
			SimplifyContour(_sortPList1);
			//
			foreach (Point p1 in _sortPList1) { _contour.AddContourPoint(new ContourPoint(p1, null)); }


			// _isUpdate is still false at this call.
			SurfaceTreatment _emptySlabUnitary = CreateSurfaceTreatment(_part, _contour, pMax, pMin, _isUpdate, _colWidth, false, _isTopPanel);

			// Contours with more than three points go through the full reshaping path; contours
			// with three or fewer keep the first treatment as it was created.
			if (_contour.ContourPoints.Count > 3)
			{

				if (_emptySlabUnitary == null) { return null; }
				// The first treatment is deleted and a new one is made from the same inputs; a
				// null from either attempt makes the method return null.
				_emptySlabUnitary.Delete();
				_emptySlabUnitary = CreateSurfaceTreatment(_part, _contour, pMax, pMin, _isUpdate, _colWidth, false, _isTopPanel);
				if (_emptySlabUnitary == null) { return null; }

				// get point for copy contour
				Contour _copyContour = new Contour();
				// Independent copies of the contour points, so later edits to _copyContourList
				// leave _contour untouched.
				ArrayList _copyContourList = new ArrayList();
				foreach (Point p in _contour.ContourPoints)
				{
					Point temp = new Point();
					CopyPoint(p, ref temp);
					_copyContourList.Add(temp);
				}
				//
				ArrayList _lstModified = _emptySlabUnitary.Polygon.ContourPoints;

				// move opening for soldier
				if (_isTopPanel)
				{
					// The treatment's polygon points and the copied points get the same height
					// clamping.
					foreach (Point p in _lstModified)
					{
						ClampPointHeight(_sld, p, _isTopPanel);
					}

					foreach (Point p in _copyContourList)
					{
						ClampPointHeight(_sld, p, _isTopPanel);
					}

					// check does brick has inclined line (out) ?
					// if did not has inclined line on brick (top), should not do that 
					if (structuresData.OutInclinedLine.NZ() && HasDuplicatePoints)
					{
						// Inclined offsets run only when OutInclinedLine is NZ and
						// HasDuplicatePoints holds; ApplyInclinedOffsets repeats both checks
						// itself.
						ApplyInclinedOffsets(_sld, _lstModified, _isTopPanel);
						ApplyInclinedOffsets(_sld, _copyContourList, _isTopPanel);
					}
				}
				else
				{
					// Same steps as the top branch; only the flag passed on differs.
					foreach (Point p in _lstModified)
					{
						ClampPointHeight(_sld, p, _isTopPanel);
					}

					foreach (Point p in _copyContourList)
					{
						ClampPointHeight(_sld, p, _isTopPanel);
					}

					// check does brick has inclined line (out) ?
					// if did not has inclined line on brick (top), should not do that 
					if (structuresData.OutInclinedLine.NZ() && HasDuplicatePoints)
					{
						ApplyInclinedOffsets(_sld, _lstModified, _isTopPanel);
						ApplyInclinedOffsets(_sld, _copyContourList, _isTopPanel);
					}
				}
				//

				foreach (Point p in _copyContourList)
				{
					_copyContour.AddContourPoint(new ContourPoint(p, null));
				}
				foreach (Point p3 in _lstModified)
				{
					// The contour to apply is built from new Point copies of the treatment's
					// edited polygon points.
					_addSoldierContour.AddContourPoint(new ContourPoint(new Point(p3.X, p3.Y, p3.Z), null));
				}

				// The adjusted contour's points are recorded in _addSoldierPoint for the check
				// after Modify.
				_addSoldierContour = contourAdjuster.ShapeContourAdjustment(_addSoldierContour);
				foreach (ContourPoint p3 in _addSoldierContour.ContourPoints) { _addSoldierPoint.Add(new Point(p3.X, p3.Y, p3.Z)); }
				_emptySlabUnitary.Polygon = _addSoldierContour;
				_isUpdate = true;
				// _isUpdate now holds the Modify result, which replaces the true set on the line
				// above.
				_isUpdate = _emptySlabUnitary.Modify();

				// After Select, every polygon point must match one of the recorded points under
				// Geo.CompareTwoPoints3D; otherwise the treatment is deleted and null is returned.
				_emptySlabUnitary.Select();
				if (!ContainsAllPoints(_emptySlabUnitary.Polygon, _addSoldierPoint))
				{
					_emptySlabUnitary.Delete();
					return null;
				}
				// A failed first Modify returns null without deleting the treatment.
				if (!_isUpdate) { return null; }

				// The adjusted contour is applied and modified a second time; if this Modify
				// fails, null is also returned.
				_emptySlabUnitary.Polygon = _addSoldierContour;
				_isUpdate = _emptySlabUnitary.Modify();

				_emptySlabUnitary.Select();
				if (!_isUpdate) { return null; }
				if (_emptySlabUnitary == null) { return null; }
			}

			if (_emptySlabUnitary == null) { return null; }

			// Every returned treatment gets this user property set to AppLanguage.LMlTrue.
			_emptySlabUnitary.SetUserProperty(AppLanguage.LMaddProperty(5), AppLanguage.LMlTrue);

			if (_isTopPanel)
			{
				// A BrickType1 of 1 selects the line mesh name and any other value selects the
				// curve name; the bottom branch does the same with BrickType2.
				String _meshTypeUP = AppLanguage.LMbuildingbrickLine;
				if (structuresData.BrickType1 != 1) { _meshTypeUP = AppLanguage.LMbuildingbrickCurve; }
				this.ApplySurfaceProperties(_isTopPanel, _emptySlabUnitary, _meshTypeUP);
			}
			else
			{
				String _meshTypeDOWN = AppLanguage.LMbuildingbrickLine;
				if (structuresData.BrickType2 != 1) { _meshTypeDOWN = AppLanguage.LMbuildingbrickCurve; }
				this.ApplySurfaceProperties(_isTopPanel, _emptySlabUnitary, _meshTypeDOWN);
			}

			return _emptySlabUnitary;
		}
		//
		private bool ContainsAllPoints(Contour _emptySlabUnitaryContour, List<Point> addSoldierPoint)
		{
			// Checks in one direction only: each contour point needs a match in addSoldierPoint,
			// and extra list points are ignored. An empty contour gives true.
			Boolean isSame = true;
			Point _curP = new Point();
			Boolean findP = false;
			foreach (Point p in _emptySlabUnitaryContour.ContourPoints)
			{
				_curP = p;
				foreach (Point p2 in addSoldierPoint)
				{
					if (Geo.CompareTwoPoints3D(_curP, p2) == true) { findP = true; break; }
				}
				// Stops at the first contour point without a match; findP is reset before the next
				// point is checked.
				if (findP == false) { isSame = false; break; }
				findP = false;
			}
			return isSame;
		}
		//
		private void ApplyInclinedOffsets(Solid _sld, ArrayList _arrList, bool isStraigth)
		{
			// Nothing changes when OutInclinedLine is ZR or HasDuplicatePoints is false.
			if (structuresData.OutInclinedLine.ZR()) { return; }
			if (!HasDuplicatePoints) { return; }
			//
			//find inclined line follow Z axis
			List<Point> _lstChk = new List<Point>();
			// Collects each point whose previous or next neighbour, wrapping at both ends, is NE
			// to it in both X and Z. For (0,0,0), (100,0,0), (200,0,300) and (0,0,300), the points
			// at indexes 1 and 2 are collected.
			for (int i = 0; i < _arrList.Count; i++)
			{
				Point _chkP = _arrList[i - 1 < 0 ? _arrList.Count - 1 : i - 1] as Point;
				Point _p = _arrList[i] as Point;
				Point _chkN = _arrList[(i + 1) % _arrList.Count] as Point;
				if ((((_p.X.NE(_chkP.X) && _p.Z.NE(_chkP.Z)) || (_p.X.NE(_chkN.X) && _p.Z.NE(_chkN.Z)))))
				{
					_lstChk.Add(_p);
				}
			}

			// _newP keeps the first point's original values; they are used later to skip the
			// closing segment back to index 0.
			Point _newP = new Point();
			CopyPoint(_arrList[0] as Point, ref _newP);

			// Indexes into _arrList but returns once i reaches the number of collected points;
			// each collected point is paired with the next one, wrapping to the first.
			for (int i = 0; i < _arrList.Count; i++)
			{
				if (i >= _lstChk.Count) { return; }

				Point _p1 = _lstChk[i];
				Point _p2 = _lstChk[(i + 1) % _lstChk.Count];
				Line _ln3 = new Line(_p1, _p2);
				// _pChk1 is the list point before _p1 and _pChk2 is the one after _p2, both
				// wrapping. IndexOf finds them because _lstChk holds the same objects as _arrList.
				int _t1 = _arrList.IndexOf(_p1);
				int _t2 = _arrList.IndexOf(_p2);
				Point _pChk1 = (_arrList[_t1 - 1 < 0 ? _arrList.Count - 1 : _t1 - 1]) as Point;
				Point _pChk2 = (_arrList[(_t2 + 1) % _arrList.Count]) as Point;

				// Cases by Z: 1 when _p1 GT _p2 and _p2 EQ _pChk2; 2 when _p1 LT _p2 and _p2 LT
				// _pChk2; 3 when _p1 LT _p2 and _p2 EQ _pChk2; 4 when _p1 GT _p2 and _p2 GE _pChk2
				// and case 1 did not match. Otherwise the case stays -1 and no case step runs.
				int _selectCase = -1;

				if (_p1.Z.GT(_p2.Z) && _p2.Z.EQ(_pChk2.Z)) // Inclined Ho
				{
					_selectCase = 1;
				}
				else if (_p1.Z.LT(_p2.Z) && _p2.Z.LT(_pChk2.Z)) // Inclined Hil Line
				{
					_selectCase = 2;
				}
				else if (_p1.Z.LT(_p2.Z) && _p2.Z.EQ(_pChk2.Z)) // Straight line
				{
					_selectCase = 3;
				}
				else if (_p1.Z.GT(_p2.Z) && _p2.Z.GE(_pChk2.Z)) // Straight Line
				{
					_selectCase = 4;
				}

				// Horizontal joint trimming runs only when at least two points were collected.
				if (_lstChk.Count > 1)
				{
					int _selectUD = 1;
					Point _s_p1 = null, _s_p2 = null, _s_p3 = null;

					if (_selectCase == 4 || _selectCase == 3)
					{
						// Top trimming for cases 3 and 4: the point lying OutHorMTTop below the
						// solid's top Z becomes _s_p1. The shift sign is -1 when that point is
						// reached through _p2.
						if (structuresData.OutHorMTTop.NZ())
						{
							if (_p1.X.NE(_pChk1.X) && _p1.Z.NE(_pChk1.Z) || _p1.X.NE(_p2.X) && _p1.Z.NE(_p2.Z)) // Straigh Hi Line
							{
								//------##### To shorten it top horisontal mortar######
								if (_p1.Z.NE(_sld.MaximumPoint.Z - structuresData.OutHorMTTop) && _p2.Z.EQ(_sld.MaximumPoint.Z - structuresData.OutHorMTTop))
								{
									if (_p1.X.EQ(_pChk1.X)) { _s_p1 = _p2; _s_p2 = _pChk1; _s_p3 = _p1; _selectUD = -1; }
									else if (_p1.X.EQ(_p2.X)) { _s_p1 = _pChk1; _s_p2 = _p1; _s_p3 = _p2; _selectUD = -1; }
								}
								else if ((_p1.Z.EQ(_sld.MaximumPoint.Z - structuresData.OutHorMTTop)))
								{
									_s_p1 = _p1; _s_p2 = _pChk1; _s_p3 = _p2;
								}

								if (_s_p1 != null && _s_p2 != null && _s_p3 != null)
								{
									// _ln1 runs down from a point OutHorMTTop above _s_p1, and
									// _ln2 runs from that point to _s_p3. _addX = OutHorMTTop /
									// tan(90° - alpha) = OutHorMTTop * tan(alpha); for example,
									// alpha 45° and OutHorMTTop 10 give 10. The shift edits the
									// list point itself.
									Line _ln1 = new Line(new Point(_s_p1.X, _s_p1.Y, _s_p1.Z + structuresData.OutHorMTTop), _s_p1);
									Line _ln2 = new Line(new Point(_s_p1.X, _s_p1.Y, _s_p1.Z + structuresData.OutHorMTTop), _s_p3);
									double _alpha = _ln2.Direction.GetAngleBetween(_ln1.Direction);
									double _beta = (Math.PI / 2.0) - _alpha;
									double _addX = (structuresData.OutHorMTTop) / (Math.Tan((_beta)));
									_s_p1.X += (_addX * _selectUD);
								}
							}
						}
					}

					if (_selectCase == 1 || _selectCase == 2) // if more than 2 is agin changes (Bottom Horisontal)
					{
						if (structuresData.OutHorMTBottom.NZ())
						{

							if (_p1.X.NE(_pChk1.X) && _p1.Z.NE(_pChk1.Z) || _p1.X.NE(_p2.X) && _p1.Z.NE(_p2.Z))  // Hinclined Ho
							{

								// Bottom trimming mirrors the top. The reference height is the
								// solid's bottom Z plus OutHorMTBottom, the helper point lies
								// below _s_p1, and the sign is +1 when the point is reached
								// through _p2 and -1 otherwise.
								_selectUD = -1;
								//------##### To shorten it bottom horisontal mortar######
								if (_p1.Z.NE(_sld.MinimumPoint.Z + structuresData.OutHorMTBottom) && _p2.Z.EQ(_sld.MinimumPoint.Z + structuresData.OutHorMTBottom))
								{
									if (_p1.X.EQ(_pChk1.X)) { _s_p1 = _p2; _s_p2 = _pChk1; _s_p3 = _p1; _selectUD = 1; }
									else if (_p1.X.EQ(_p2.X)) { _s_p1 = _pChk1; _s_p2 = _p1; _s_p3 = _p2; _selectUD = 1; }
								}
								else if ((_p1.Z.EQ(_sld.MinimumPoint.Z + structuresData.OutHorMTBottom))) { _s_p1 = _p1; _s_p2 = _pChk1; _s_p3 = _p2; }
								//------------------------------
								//create inclined line for works
								if (_s_p1 != null && _s_p2 != null && _s_p3 != null)
								{
									Line _ln1 = new Line(new Point(_s_p1.X, _s_p1.Y, _s_p1.Z - structuresData.OutHorMTBottom), _s_p1);
									Line _ln2 = new Line(new Point(_s_p1.X, _s_p1.Y, _s_p1.Z - structuresData.OutHorMTBottom), _s_p3);
									double _alpha = _ln2.Direction.GetAngleBetween(_ln1.Direction);
									double _beta = (Math.PI / 2.0) - _alpha;
									double _addX = (structuresData.OutHorMTBottom) / (Math.Tan((_beta)));
									_s_p1.X += (_addX * _selectUD);
								}
								//-------------------------
							}
						}
					}
				}
				//---

				// check if any adjacent point is inclined line
				int _p2Index = (i - 1) < 0 ? _arrList.Count - 1 : i - 1;
				// _p2Tag, _p1tag and _p3tag are the previous, current and next list points at i,
				// wrapping; edits to them change _arrList.
				Point _p2Tag = (_arrList[_p2Index]) as Point;

				Point _p1tag = (_arrList[i]) as Point;
				Point _p3tag = (_arrList[(i + 1) % _arrList.Count]) as Point;

				// Only a segment from _p1tag to _p3tag that is NE in both X and Z is offset.
				if (_p3tag.X.NE(_p1tag.X) && _p3tag.Z.NE(_p1tag.Z))
				{
					if (_p3tag.Z.GT(_p1tag.Z) || _p3tag.Z.LT(_p1tag.Z))
					{
						// Skips the closing segment back to index 0 when _p1tag's Z is EQ the
						// first point's original Z.
						if ((i + 1) % _arrList.Count == 0 && _p1tag.Z.EQ(_newP.Z)) { continue; }

						// _ln1 and _ln2 are the neighbouring edges on either side; the offset
						// incline is later intersected with them to find the new end points.
						Line _ln1 = new Line(_p1tag, _p2Tag);
						Line _ln2 = new Line(_p3tag, (_arrList[(i + 2) % _arrList.Count]) as Point);
						Line _lnIncl = new Line(_p1tag, _p3tag);

						// Case 4 with a left vertical joint: when _p3tag plus OutVerMALeft is EQ
						// the solid's maximum X, _p3tag and _pChk2 are pushed out by that amount
						// and both lines are rebuilt.
						if (structuresData.OutVerMALeft.NZ() && _selectCase == 4 && (_p3tag.X + structuresData.OutVerMALeft).EQ(_sld.MaximumPoint.X))
						{
							_p3tag.X += structuresData.OutVerMALeft;
							Point _p4tag = (_arrList[(i + 2) % _arrList.Count]) as Point;
							_pChk2.X += structuresData.OutVerMALeft;
							_ln2 = new Line(_p3tag, _p4tag);
							_lnIncl = new Line(_p1tag, _p3tag);
						}

						// Case 1 with a left vertical joint: _p2Tag may be pushed out to the
						// solid's maximum X. If it ends there, the incline is taken from _p1tag
						// moved to that X, and _p1tag is restored afterwards. _p1tag.X finally
						// ends at the maximum X.
						if (structuresData.OutVerMALeft.NZ() && _selectCase == 1)
						{
							if ((_p2Tag.X + structuresData.OutVerMALeft).EQ(_sld.MaximumPoint.X)) { _p2Tag.X += structuresData.OutVerMALeft; }
							if (_p2Tag.X.EQ(_sld.MaximumPoint.X))
							{
								Point _p4tag = (_arrList[(i + 2) % _arrList.Count]) as Point;
								_ln2 = new Line(_p3tag, _p4tag);

								if (_p1tag.X.NE(_sld.MaximumPoint.X))
								{
									double _tmp9 = _p1tag.X;
									_p1tag.X = _sld.MaximumPoint.X;
									_lnIncl = new Line(_p1tag, _p3tag);
									UI.DrawLine(_p1tag, _p3tag, UI.purple);
									_p1tag.X = _tmp9;
								}
								else
								{
									_lnIncl = new Line(_p1tag, _p3tag);
									UI.DrawLine(_p1tag, _p3tag, UI.purple);
								}

								UI.DrawLine(_p3tag, _p4tag, UI.green);
							}


							if ((_p2Tag.X + structuresData.OutVerMALeft).EQ(_sld.MaximumPoint.X) && _p1tag.X.EQ(_sld.MaximumPoint.X) && _selectCase == 1)
							{
								//----##### To shorten it inclined vertical on the Right side #####
								_ln1 = new Line(new Point(_p1tag.X - structuresData.OutVerMALeft, _p1tag.Y, _p1tag.Z), _p2Tag);
							}

							_p1tag.X = _sld.MaximumPoint.X;
						}

						// The right vertical joint for cases 2 and 3 mirrors the left side against
						// the solid's minimum X.
						if (structuresData.OutVerMARight.NZ())
						{
							if (_selectCase == 2 || _selectCase == 3)
							{
								if ((_p3tag.X - structuresData.OutVerMARight).EQ(_sld.MinimumPoint.X))
								{
									_p3tag.X -= structuresData.OutVerMARight;
									Point _p4tag = (_arrList[(i + 2) % _arrList.Count]) as Point;
									_pChk2.X -= structuresData.OutVerMARight;
									_ln2 = new Line(_p3tag, _p4tag);
									_lnIncl = new Line(_p1tag, _p3tag);
								}

								if (_selectCase == 3 && structuresData.OutHorMTTop.NZ())
								{
									// Case 3 with a top joint: the incline runs to the solid's top
									// Z above _p3tag. _p3tag.X moves to the first crossing, if
									// any, of a horizontal line from it toward the solid's minimum
									// X.
									_lnIncl = new Line(_p1tag, new Point(_p3tag.X, _p3tag.Y, _sld.MaximumPoint.Z));
									ArrayList _cross = _sld.Intersect(_p3tag, new Point(_sld.MinimumPoint.X, _p3tag.Y, _p3tag.Z));
									if (_cross.Count > 0 && _cross[0] != null)
									{
										_p3tag.X = (_cross[0] as Point).X;
									}
									UI.DrawLine(_p1tag, new Point(_p3tag.X, _p3tag.Y, _sld.MaximumPoint.Z), UI.purple);
								}

								if ((_p2Tag.X - structuresData.OutVerMARight).EQ(_sld.MinimumPoint.X) && _p1tag.X.EQ(_sld.MinimumPoint.X))
								{
									_ln1 = new Line(_p1tag, new Point(_p2Tag.X - structuresData.OutVerMARight, _p2Tag.Y, _p2Tag.Z));
								}
							}
						}

						Vector _vrLn1 = _lnIncl.Direction;
						// The X axis is the global Y direction crossed with the incline, so it is
						// perpendicular to the incline; the incline is the Y axis and _p1tag is
						// the origin.
						Vector _vrLn2 = (new Vector(0, 1000.0, 0)).Cross(_vrLn1);

						CoordinateSystem _a = new CoordinateSystem();
						_a.Origin = _p1tag;
						_a.AxisX = _vrLn2;
						_a.AxisY = _vrLn1;

						// Both end points are added first, and the X shift by OutInclinedLine is
						// made between Begin and End of this pelnovel.SetPlane.
						pelnovel.SetPlane _inc3 = new pelnovel.SetPlane(model);
						_inc3.AddPoints(_p1tag); _inc3.AddPoints(_p3tag);
						_inc3.Begin(_a);

						_p1tag.X += structuresData.OutInclinedLine;
						_p3tag.X += structuresData.OutInclinedLine;

						_inc3.End();

						// Advances i so that the loop's own increment moves past _p3tag, which has
						// just been edited.
						i++;
						Line _lnn = new Line(_p1tag, _p3tag);
						// Both ends move to where the shifted incline meets the neighbouring
						// edges; only X and Z are written, so Y is kept.
						LineSegment _int = Intersection.LineToLine(_lnn, _ln1);
						LineSegment _int2 = Intersection.LineToLine(_lnn, _ln2);

						_p1tag.X = _int.Point1.X; _p1tag.Z = _int.Point1.Z;
						_p3tag.X = _int2.Point1.X; _p3tag.Z = _int2.Point1.Z;
					}
				}

				// Case 4 left joint: when _p1tag's Z is GT and its X is LE _p3tag's, _p3tag.Z
				// rises by OutVerMALeft * tan(alpha), where alpha is the incline's angle from +X.
				// For example, 10 at 30° adds about 5.77. Then _p3tag and _pChk2 move OutVerMALeft
				// toward smaller X.
				if (structuresData.OutVerMALeft.NZ() && _selectCase == 4)
				{
					if (_p1tag.Z.GT(_p3tag.Z) && _p1tag.X.LE(_p3tag.X))
					{
						int _case = 1;
						Point _p3t = new Point(_p3tag.X - structuresData.OutVerMALeft, _p3tag.Y, _p3tag.Z);
						Line _ln = new Line(_p1tag, _p3tag);
						Line _ln2 = new Line(_p3t, _p3tag);
						double _alpha = _ln.Direction.GetAngleBetween(_ln2.Direction);
						double _addZ = (structuresData.OutVerMALeft) * (Math.Tan((_alpha)));

						_p3tag.Z += (_addZ * _case);
					}
					_p3tag.X -= structuresData.OutVerMALeft;
					_pChk2.X -= structuresData.OutVerMALeft;
				}

				// Case 1 left joint: _p2Tag moves OutVerMALeft toward smaller X.
				if (structuresData.OutVerMALeft.NZ() && _selectCase == 1)
				{
					if (_p1tag.Z.GT(_p3tag.Z) && _p1tag.X.GE(_p3tag.X))
					{
						int _case = 0;
						Point _p3t1 = new Point(_sld.MaximumPoint.X - structuresData.OutVerMALeft, _p3tag.Y, _p3tag.Z);

						Line _ln;
						if (_p1tag.X.NE(_sld.MaximumPoint.X))
						{
							_ln = new Line(new Point(_sld.MaximumPoint.X, _p1tag.Y, _p1tag.Z), _p3tag);
						}
						else
						{
							_ln = new Line(_p1tag, _p3tag);
						}
						Line _ln2 = new Line(_p3t1, _p3tag);
						double _alpha = _ln.Direction.GetAngleBetween(_ln2.Direction);
						double _addZ = (structuresData.OutVerMALeft) * (Math.Tan((_alpha)));
						_p1tag.Z += (_addZ * _case);
					}

					_p2Tag.X -= structuresData.OutVerMALeft;
				}

				// Case 2 right joint: _p3tag.Z changes by OutVerMARight times the tangent of the
				// angle between the incline and +X, then _p3tag moves OutVerMARight toward larger
				// X.
				if (structuresData.OutVerMARight.NZ() && _selectCase == 2)
				{
					if (_p1tag.Z.LT(_p3tag.Z) && _p1tag.X.GE(_p3tag.X))
					{
						int _case = 1;
						Point _p3t1 = new Point(_p3tag.X + structuresData.OutVerMARight, _p3tag.Y, _p3tag.Z);
						Line _ln = new Line(_p1tag, _p3tag);
						Line _ln2 = new Line(_p3tag, _p3t1);
						double _alpha = _ln.Direction.GetAngleBetween(_ln2.Direction);
						double _addZ = (structuresData.OutVerMARight) * (Math.Tan((_alpha)));
						_p3tag.Z += (_addZ * _case);
					}

					_p3tag.X += structuresData.OutVerMARight;
				}

				// Case 3 right joint: _p1tag.Z rises by OutVerMARight times the tangent of the
				// incline's angle from +X, and _p1tag moves OutVerMARight toward larger X.
				if (structuresData.OutVerMARight.NZ() && _selectCase == 3)
				{
					if (_p1tag.Z.LT(_p3tag.Z) && _p1tag.X.LE(_p3tag.X))
					{
						int _case = 1;
						Point _p3t1 = new Point(_p1tag.X + structuresData.OutVerMARight, _p1tag.Y, _p1tag.Z);
						Line _ln = new Line(_p1tag, _p3tag);
						Line _ln2 = new Line(_p1tag, _p3t1);
						double _alpha = _ln.Direction.GetAngleBetween(_ln2.Direction);
						double _addZ = (structuresData.OutVerMARight) * (Math.Tan((_alpha)));
						_p1tag.Z += (_addZ * _case);
					}

					_p1tag.X += structuresData.OutVerMARight;
				}
			}
		}
		//

	}
}
