/*
 * Builds filigree slab parts between two boundary lines, working in a frame taken from a reference
 * seam object. BuildFiligreeModel first calls GetReferenceCoordinateSystem, which sets the
 * leftEdge and endLine fields and returns an oriented and placed CoordinateSystem. Inside that
 * frame it derives start and end planes from the two edges, finds and trims slab edge points,
 * fills excludedPoints and blockedPoints, and builds the start and end filler outlines.
 * UpdateFiligreeShapes then reshapes each object and collects its parts into partGroups by index.
 * Finally those groups are connected part to part, and optionally joined into cast units.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using T3D = Tekla.Structures.Geometry3d;
using M = Tekla.Structures.Model;
using PART = Tekla.Structures.Model.Part;
using BEAM = Tekla.Structures.Model.Beam;
using CPlate = Tekla.Structures.Model.ContourPlate;
using TSMUI = Tekla.Structures.Model.UI;
using Cnst = ObnoLia.Constants;
using pelnovel;

namespace ObnoLia
{
	public partial class ObnoLiaPlugin : PluginBase
	{
		/// <summary>
		/// With tempRefresh true, only the shared shape lists are recomputed and no parts are
		/// collected. With it false, each object's part is modified and its parts are collected.
		/// beamObjects, mainRightObjects and lowerObjects are walked by the same index, and the
		/// item at index i of each list shares partGroups[i].
		/// </summary>
		void UpdateFiligreeShapes(ref List<Cnst.ShapeStruct> filigreeShapeGroups, bool tempRefresh = false)
		{
			List<PART> connObjs;

			for (int cntr = 0; cntr < beamObjects.Count; cntr++)
			{
				FiligreeObject obj = beamObjects[cntr];

				if (obj != null)
				{
					// Shape unification applies only when UnifySlabs is 1, the object belongs to a
					// shape group and it has exactly four intersection points. Other objects are
					// modified with the groups passed in, but only when SlabType is 0.
					if ((settings.UnifySlabs == 1) && (obj.shapeGroupIndex >= 0) && (obj.intersectionPoints.Count == 4))
					{
						if (tempRefresh)
						{
							// The neighbours at the same index supply the other two sets of
							// intersection points, and startDir decides which side each lands on.
							// For example, with startDir true, the lower object gives ip1 and the
							// main-right object gives ip2. A neighbour that is missing or null
							// leaves its slot null.
							List<Point> ip1 = null;
							List<Point> ip2 = null;
							if (mainRightObjects.Count > cntr)
							{
								if (mainRightObjects[cntr] != null)
								{
									if (obj.startDir)
										ip2 = mainRightObjects[cntr].intersectionPoints;
									else
										ip1 = mainRightObjects[cntr].intersectionPoints;
								}
							}
							if (lowerObjects.Count > cntr)
							{
								if (lowerObjects[cntr] != null)
								{
									if (obj.startDir)
										ip1 = lowerObjects[cntr].intersectionPoints;
									else
										ip2 = lowerObjects[cntr].intersectionPoints;
								}
							}
							// The arguments go in as ip2 then ip1. beamShapes is passed by ref, so
							// the refreshed shapes replace the field directly.
							obj.RefreshShapes(model, ref beamShapes, ip2, ip1, pointTolerance, offsets);
						}
						else if (settings.SlabType == 0)
							obj.ModifyBeam(model, beamShapes);
						else
							obj.ModifySlab(model, beamShapes);
					}
					else if (!tempRefresh && settings.SlabType == 0)
						obj.ModifyBeam(model, filigreeShapeGroups);

					// In the final pass, the beam part starts the group and CreateFiligreeParts
					// appends its related parts.
					if (!tempRefresh)
					{
						connObjs = new List<PART>();
						beamObjects[cntr] = obj;
						connObjs.Add(obj.beam);

						CreateFiligreeParts(obj, ref connObjs);

						// This assumes partGroups already holds a list for every index of
						// beamObjects.
						partGroups[cntr].AddRange(connObjs);
					}
				}	//END if (beamObjects[cntr] != null)
			}	//END for (int cntr = 0; cntr < beamObjects.Count; cntr++)

			#region For (int cntr = 0; cntr < mainRightObjects.Count; cntr++)

			for (int cntr = 0; cntr < mainRightObjects.Count; cntr++)
			{
				if (mainRightObjects[cntr] == null)
					continue;

				FiligreeObject obj = mainRightObjects[cntr];

				if ((settings.UnifySlabs == 1) && (obj.shapeGroupIndex >= 0) && (obj.intersectionPoints.Count == 4))
				{
					// startDir picks the shared list: secondaryShapes when it is true and
					// lowerShapes when it is false. The lowerObjects loop uses the opposite
					// mapping.
					List<Cnst.ShapeStruct> myShape = lowerShapes;
					if (obj.startDir)
						myShape = secondaryShapes;

					if (tempRefresh)
					{
						List<Point> ip1 = null;
						List<Point> ip2 = null;
						// Here only the beam object at the same index acts as a neighbour. Its
						// points fill ip1 when startDir is true and ip2 when it is false.
						if (beamObjects.Count > cntr)
						{
							if (beamObjects[cntr] != null)
							{
								if (obj.startDir)
									ip1 = beamObjects[cntr].intersectionPoints;
								else
									ip2 = beamObjects[cntr].intersectionPoints;
							}
						}
						obj.RefreshShapes(model, ref myShape, ip2, ip1, pointTolerance, offsets);
						// RefreshShapes updated the local reference, so the result is stored back
						// into whichever field was chosen above.
						if (obj.startDir)
							secondaryShapes = myShape;
						else
							lowerShapes = myShape;
					}
					else if (settings.SlabType == 0)
						obj.ModifyBeam(model, myShape);
					else
						obj.ModifySlab(model, myShape);
				}
				else if (!tempRefresh && settings.SlabType == 0)
					obj.ModifyBeam(model, filigreeShapeGroups);

				if (!tempRefresh)
				{
					connObjs = new List<PART>();
					connObjs.Add(obj.beam);

					// The main-right object's split part is built from its left border points with
					// the flag true. The lower loop uses its right border points with the flag
					// false.
					AddSplitPart(obj, ref connObjs, true, obj.leftBorderPoints);

					partGroups[cntr].AddRange(connObjs);
				}
			}

			#endregion For (int cntr = 0; cntr < mainRightObjects.Count; cntr++)

			#region For (int cntr = 0; cntr < lowerObjects.Count; cntr++)

			for (int cntr = 0; cntr < lowerObjects.Count; cntr++)
			{
				if (lowerObjects[cntr] == null)
					continue;

				FiligreeObject obj = lowerObjects[cntr];

				if ((settings.UnifySlabs == 1) && (obj.shapeGroupIndex >= 0) && (obj.intersectionPoints.Count == 4))
				{
					// This is the mirror of the main-right loop: secondaryShapes is used when
					// startDir is false.
					List<Cnst.ShapeStruct> myShape = lowerShapes;
					if (!obj.startDir)
						myShape = secondaryShapes;

					if (tempRefresh)
					{
						List<Point> ip1 = null;
						List<Point> ip2 = null;
						if (beamObjects.Count > cntr)
						{
							if (beamObjects[cntr] != null)
							{
								if (obj.startDir)
									ip2 = beamObjects[cntr].intersectionPoints;
								else
									ip1 = beamObjects[cntr].intersectionPoints;
							}
						}
						// The beam neighbour fills the opposite slot from the main-right case: ip2
						// when startDir is true.
						obj.RefreshShapes(model, ref myShape, ip2, ip1, pointTolerance, offsets);
						if (!obj.startDir)
							secondaryShapes = myShape;
						else
							lowerShapes = myShape;
					}
					else if (settings.SlabType == 0)
						obj.ModifyBeam(model, myShape);
					else
						obj.ModifySlab(model, myShape);
				}
				else if (!tempRefresh && settings.SlabType == 0)
					obj.ModifyBeam(model, filigreeShapeGroups);

				if (!tempRefresh)
				{
					connObjs = new List<PART>();
					connObjs.Add(obj.beam);

					AddSplitPart(obj, ref connObjs, false, obj.rightBorderPoints);

					partGroups[cntr].AddRange(connObjs);
				}
			}

			#endregion For (int cntr = 0; cntr < lowerObjects.Count; cntr++)
		}

		void BuildFiligreeModel()
		{
			// The current transformation plane is saved so it can be restored once every part is
			// built.
			WorkPlaneHandler wpHndlr = model.GetWorkPlaneHandler();
			TransformationPlane ctp = wpHndlr.GetCurrentTransformationPlane();
			// This call also sets leftEdge and endLine, which are used a few lines below, so it
			// must come first.
			CoordinateSystem csys = GetReferenceCoordinateSystem();

			// Every point list, edge point and filler object registered here is handled together
			// when csPlane.Begin switches to the reference frame.
			SetPlane csPlane = new SetPlane(model);
			csPlane.AddList(LeftMainObjList);
			csPlane.AddList(RightMainObjList);
			csPlane.AddList(LeftSecObjList);
			csPlane.AddList(RightSecObjList);
			csPlane.AddPoints(new Point[] { leftEdge.Point1, leftEdge.Point2, endLine.Point1, endLine.Point2 });

			if (LeftMainFillerObject != null)
				csPlane.AddModelObjects(LeftMainFillerObject);
			if (RightMainFillerObject != null)
				csPlane.AddModelObjects(RightMainFillerObject);

			csPlane.Begin(csys);

			#region LeftObjSt

			// The plane through the start edge spans the edge direction and a second vector. That
			// vector is global Z unless the edge itself is mostly vertical, in which case it is Y.
			// For an edge along (1,0,0), the plane is the vertical plane containing X.
			Vector vecLeftObjSt = new Vector(leftEdge.Point2 - leftEdge.Point1);
			vecLeftObjSt.Normalize();
			Vector tempVector1 = new Vector(0, 0, 1);
			if (Compare.GT(Math.Abs(vecLeftObjSt.Z), Math.Abs(vecLeftObjSt.Y)) && Compare.GT(Math.Abs(vecLeftObjSt.Z), Math.Abs(vecLeftObjSt.X)))
				tempVector1 = new Vector(0, 1, 0);

			// Z is cleared after normalizing, so the first spanning vector is the edge's plan
			// direction.
			vecLeftObjSt.Z = 0;
			GeometricPlane leftObjStPlane = new GeometricPlane(leftEdge.Point1, vecLeftObjSt, tempVector1);

			#endregion LeftObjSt

			#region LeftObjEnd

			// The end plane is built from endLine in the same way as the start plane.
			Vector vecLeftObjEnd = new Vector(endLine.Point2 - endLine.Point1);
			vecLeftObjEnd.Normalize();
			tempVector1 = new Vector(0, 0, 1);
			if (Compare.GT(Math.Abs(vecLeftObjEnd.Z), Math.Abs(vecLeftObjEnd.Y)) && Compare.GT(Math.Abs(vecLeftObjEnd.Z), Math.Abs(vecLeftObjEnd.X)))
				tempVector1 = new Vector(0, 1, 0);

			vecLeftObjEnd.Z = 0;
			GeometricPlane leftObjEndPlane = new GeometricPlane(endLine.Point1, vecLeftObjEnd, tempVector1);

			#endregion LeftObjEnd

			#region Main Obj Lists

			bool mainASt = false;
			bool mainSt = false;
			if (LeftMainFillerObject != null)
			{
				PART myMainFillerObject = LeftMainFillerObject;
				// FindSlabEdgePoints may replace both the filler part and the point list, and it
				// reports a flag through mainASt. The replaced part is written back to the field.
				LeftMainObjList = FindSlabEdgePoints(ref myMainFillerObject, leftObjStPlane, leftObjEndPlane, LeftMainObjList, out mainASt);
				LeftMainFillerObject = myMainFillerObject;

				LeftMainFillerContour = null;
				// Only contour plates get a stored contour. For any other filler part, the field
				// is left null.
				if (LeftMainFillerObject is CPlate)
				{
					LeftMainFillerContour = GetContourPoints(LeftMainFillerObject);
					csPlane.AddList(LeftMainFillerContour);
				}
			}
			if (RightMainFillerObject != null)
			{
				PART myMainFillerObject = RightMainFillerObject;
				RightMainObjList = FindSlabEdgePoints(ref myMainFillerObject, leftObjStPlane, leftObjEndPlane, RightMainObjList, out mainSt);
				RightMainFillerObject = myMainFillerObject;

				RightMainFillerContour = null;
				if (RightMainFillerObject is CPlate)
				{
					RightMainFillerContour = GetContourPoints(RightMainFillerObject);
					csPlane.AddList(RightMainFillerContour);
				}
			}

			#endregion Main Obj Lists

			// The two flags found for the left and right fillers steer how the section points are
			// trimmed against both planes.
			TrimSectionPoints(leftObjStPlane, leftObjEndPlane, mainASt, mainSt);

			#region Boundary StartEnd

			Vector vecX = new Vector(-1, 0, 0);
			Point localOriginStEnd = new Point();
			// The start plane sits half the play before the local origin along X. With a play of
			// 20, the origin is (-10,0,0). It is spanned by Z and Y, so it is perpendicular to X.
			if (settings.PlayBetweenSlabs > 0)
			{
				vecX *= (settings.PlayBetweenSlabs / 2);
				localOriginStEnd += vecX;
			}

			GeometricPlane stEndPlane = new GeometricPlane(localOriginStEnd, new Vector(0, 0, 1), new Vector(0, 1, 0));

			#region Getting SlabStart elements

			// The first point of each main list is excluded and the last is blocked. This assumes
			// the lists are not empty.
			excludedPoints.Add(LeftMainObjList[0]);
			excludedPoints.Add(RightMainObjList[0]);
			if (settings.MainLeftSlab == 1)
			{
				excludedPoints.Add(LeftSecObjList[0]);
				blockedPoints.Add(LeftSecObjList[LeftSecObjList.Count - 1]);

				excludedPoints.Add(LeftSecInObjList[0]);
				blockedPoints.Add(LeftSecInObjList[LeftSecInObjList.Count - 1]);
			}

			if (LeftMainFillerObject != null)
			{
				// Index offsets depend on the filler type: 2 and Count-3 for a contour plate, 1
				// and Count-2 otherwise. For example, a 6-point list with a contour plate excludes
				// index 2 and blocks index 3.
				Int32 cntr = 2;
				Int32 cntr1 = 3;
				if (!(LeftMainFillerObject is CPlate))
				{
					cntr = 1;
					cntr1 = 2;
				}
				excludedPoints.Add(LeftMainObjList[cntr]);
				blockedPoints.Add(LeftMainObjList[LeftMainObjList.Count - cntr1]);

				if (settings.MainLeftSlab == 1)
				{
					excludedPoints.Add(LeftSecInObjList[cntr]);
					blockedPoints.Add(LeftSecInObjList[LeftSecInObjList.Count - cntr1]);
				}
			}
			#endregion Getting SlabStart elements

			#region Getting SlabEnd elements
			// The end side mirrors the start side, using the right-hand lists and MainRightSlab.
			blockedPoints.Add(LeftMainObjList[LeftMainObjList.Count - 1]);
			blockedPoints.Add(RightMainObjList[RightMainObjList.Count - 1]);
			if (settings.MainRightSlab == 1)
			{
				excludedPoints.Add(RightSecObjList[0]);
				blockedPoints.Add(RightSecObjList[RightSecObjList.Count - 1]);

				excludedPoints.Add(RightSecInObjList[0]);
				blockedPoints.Add(RightSecInObjList[RightSecInObjList.Count - 1]);
			}

			if (RightMainFillerObject != null)
			{
				Int32 cntr = 2;
				Int32 cntr1 = 3;
				if (!(RightMainFillerObject is CPlate))
				{
					cntr = 1;
					cntr1 = 2;
				}
				excludedPoints.Add(RightMainObjList[cntr]);
				blockedPoints.Add(RightMainObjList[RightMainObjList.Count - cntr1]);

				if (settings.MainRightSlab == 1)
				{
					excludedPoints.Add(RightSecInObjList[cntr]);
					blockedPoints.Add(RightSecInObjList[RightSecInObjList.Count - cntr1]);
				}
			}
			#endregion Getting SlabEnd elements

			// The start outline is built from the left plane. The same stEndPlane is then moved to
			// +play/2 and reused for the end outline.
			CalculateFillerOutline(localOriginStEnd, leftObjStPlane, true, ref stEndPlane);

			vecX = new Vector(1, 0, 0);
			localOriginStEnd = new Point();
			if (settings.PlayBetweenSlabs > 0)
			{
				vecX *= (settings.PlayBetweenSlabs / 2);
				localOriginStEnd += vecX;
			}

			stEndPlane.Origin = localOriginStEnd;
			
			CalculateFillerOutline(localOriginStEnd, leftObjEndPlane, false, ref stEndPlane);

			#endregion Boudary StartEnd

			#region New Part Creation

			List<Cnst.ShapeStruct> filigreeShapeGroups = null;

			// When slabs are unified, a shape-only refresh runs before the real pass, so every
			// object sees the neighbours' refreshed shapes.
			if (settings.UnifySlabs == 1)
				UpdateFiligreeShapes(ref filigreeShapeGroups, true);

			UpdateFiligreeShapes(ref filigreeShapeGroups);

			if (fittings.Count > 0)
			{
				// All existing fittings are deleted, walking from the last one back to the first.
				for (int cntr = fittings.Count - 1; cntr >= 0; cntr--)
					fittings[cntr].Delete();
			}

			List<PART> BeamsAsZones = new List<PART>();
			List<int> zoneDividers = new List<int>();
			// The groups are flattened into one list, and zoneDividers records where each group
			// starts. For example, groups of 3 and 2 parts give dividers [0,3] and five parts.
			for (int cntr = 0; cntr < partGroups.Count; cntr++)
			{
				zoneDividers.Add(BeamsAsZones.Count);
				BeamsAsZones.AddRange(partGroups[cntr]);
			}

			#region Zone Connection
			for (int cntr1 = 0; cntr1 < BeamsAsZones.Count; cntr1++)
			{
				for (int cntr2 = 0; cntr2 < BeamsAsZones.Count; cntr2++)
				{
					if (cntr1 == cntr2)
						continue;

					// Every ordered pair of distinct parts is connected. When SlabJoin is 1, a
					// part that opens a group is skipped as the first argument.
					if (settings.SlabJoin == 0 || (settings.SlabJoin == 1 && !zoneDividers.Contains(cntr1)))
						pelnovel.Connection.ConnectPartToPart(BeamsAsZones[cntr1], BeamsAsZones[cntr2], pelnovel.Constants.ConnectionType.CREATE_NO_CONNECTION, null);
				}
			}
			#endregion Zone Connection

			#region Unit Connection
			BeamsAsZones = new List<PART>();
			// When SlabJoin is 1 and any slab or border option is on, each group's first part is
			// joined with each of the group's other parts into a cast unit.
			if (settings.SlabJoin == 1 && (settings.MainLeftSlab == 1 || settings.MainRightSlab == 1 || settings.LeftBorder == 1 || settings.RightBorder == 1))
			{
				for (int cntr1 = 0; cntr1 < partGroups.Count; cntr1++)
				{
					BeamsAsZones = partGroups[cntr1];
					if (BeamsAsZones != null && BeamsAsZones.Count > 1)
					{
						for (int cntr2 = 1; cntr2 < BeamsAsZones.Count; cntr2++)
							pelnovel.Connection.ConnectPartToPart(BeamsAsZones[0], BeamsAsZones[cntr2], pelnovel.Constants.ConnectionType.CAST_UNIT, null);
					}
				}
			}

			#endregion Unit Connection
			// The reference frame is ended first, and then the saved plane is put back.
			csPlane.End();
			wpHndlr.SetCurrentTransformationPlane(ctp);

			#endregion New Part Creation
		}

		CoordinateSystem GetReferenceCoordinateSystem()
		{
			// The default global system is only kept if none of the branches below replaces it.
			CoordinateSystem csys = new CoordinateSystem();	//GlobalSystem
			ControlLine controlLine = ReferenceSeamObject as ControlLine;
			if (controlLine != null)
			{
				Vector vecLocX = new Vector(controlLine.Line.Point2 - controlLine.Line.Point1);
				vecLocX.Normalize();
				// A control line gives a system at its first point, with X along the line and
				// global Z as Y.
				csys = new CoordinateSystem(controlLine.Line.Point1, vecLocX, new Vector(0, 0, 1));

				SetPlane setPlane = new SetPlane(model);
				setPlane.AddModelObjects(ReferenceSeamObject);

				setPlane.Begin(csys);

				//X_Axis Plane Points
				Point pt1 = new Point(100, 0, 0);

				//Y_Axis Plane Points
				Point pt2 = new Point(0, 100, 0);

				//Z_Axis Plane Points
				Point pt3 = new Point(0, 0, 100);

				// These local axis points are added after Begin. After End, the code reads pt3
				// relative to csys.Origin.
				setPlane.AddPoints(new Point[] { pt1, pt2, pt3 });
				setPlane.End();

				#region My_csys_calculations

				// The line direction with Z cleared becomes AxisY, and the direction of the local
				// Z point becomes AxisX.
				csys.AxisY = new Vector(vecLocX.X, vecLocX.Y, 0);
				csys.AxisX = new Vector(pt3 - csys.Origin);
				csys.AxisX.Normalize();

				#endregion My_csys_calculations
			}
			else if (ReferenceSeamObject is ContourPlate)
			{
				ContourPlate recSlab = ReferenceSeamObject as ContourPlate;

				// For a plate, AxisX becomes the direction of the plate's local Z point.
				csys = recSlab.GetCoordinateSystem();

				#region get_csys_of_slab

				SetPlane setPlane = new SetPlane(model);
				setPlane.AddModelObjects(ReferenceSeamObject);
				setPlane.Begin(csys);

				Point pt1 = new Point(100, 0, 0);
				Point pt2 = new Point(0, 100, 0);
				Point pt3 = new Point(0, 0, 100);
				setPlane.AddPoints(new Point[] { pt1, pt2, pt3 });

				setPlane.End();

				csys.AxisX = new Vector(pt3 - csys.Origin);
				csys.AxisX.Normalize();

				// Of the two local axis points, the one with the smaller height offset gives
				// AxisY. For example, offsets of 0 for pt1 and 100 for pt2 pick pt1.
				if (Compare.GT(Math.Abs(new Vector(pt1 - csys.Origin).Z * 100), Math.Abs(new Vector(pt2 - csys.Origin).Z * 100)))
					csys.AxisY = new Vector(pt2 - csys.Origin);
				else
					csys.AxisY = new Vector(pt1 - csys.Origin);

				csys.AxisY.Normalize();

				#endregion get_csys_of_slab
			}
			else
			{
				Beam recBeam = ReferenceSeamObject as Beam;

				// Any object that is neither a control line nor a contour plate is read as a Beam.
				// AxisX keeps the beam's own direction.
				csys = recBeam.GetCoordinateSystem();

				//get_csys_of_beam

				SetPlane setPlane = new SetPlane(model);
				setPlane.AddModelObjects(ReferenceSeamObject);
				setPlane.Begin(csys);

				//points for getting real csys from the GEOM one
				Point pt1 = new Point(0, 100, 0);
				Point pt2 = new Point(0, 0, 100);
				setPlane.AddPoints(new Point[] { pt1, pt2 });

				setPlane.End();

				// The flatter of the local Y and Z points is used for AxisY.
				if (Compare.GT(Math.Abs(new Vector(pt2 - csys.Origin).Z * 100), Math.Abs(new Vector(pt1 - csys.Origin).Z * 100)))
					csys.AxisY = new Vector(pt1 - csys.Origin);
				else
					csys.AxisY = new Vector(pt2 - csys.Origin);

				csys.AxisY.Normalize();
			}

			#region Calculate boundary points.
			if (BoundaryStartObject is ControlLine)
				leftEdge = (BoundaryStartObject as ControlLine).Line;
			else if (BoundaryStartObject is ContourPlate)
			{
				ContourPlate objSide = (BoundaryStartObject as ContourPlate);
				leftEdge.Point1 = objSide.Contour.ContourPoints[0] as Point;
				leftEdge.Point2 = objSide.Contour.ContourPoints[1] as Point;

				// If the first two contour points share X and Y, the edge would be vertical in
				// plan. The third point is used instead, dropped to the first point's Z.
				if (Compare.EQ(leftEdge.Point1.X, leftEdge.Point2.X) && Compare.EQ(leftEdge.Point1.Y, leftEdge.Point2.Y))
				{
					leftEdge.Point2 = objSide.Contour.ContourPoints[2] as Point;
					leftEdge.Point2.Z = leftEdge.Point1.Z;
				}
			}
			else
			{
				leftEdge.Point1 = (BoundaryStartObject as Beam).StartPoint;
				leftEdge.Point2 = (BoundaryStartObject as Beam).EndPoint;
			}

			if (BoundaryEndObject is ControlLine)
				endLine = (BoundaryEndObject as ControlLine).Line;
			else if (BoundaryEndObject is ContourPlate)
			{
				ContourPlate objSide = (BoundaryEndObject as ContourPlate);
				endLine.Point1 = objSide.Contour.ContourPoints[0] as Point;
				endLine.Point2 = objSide.Contour.ContourPoints[1] as Point;

				if (Compare.EQ(endLine.Point1.X, endLine.Point2.X) && Compare.EQ(endLine.Point1.Y, endLine.Point2.Y))
				{
					endLine.Point2 = objSide.Contour.ContourPoints[2] as Point;
					endLine.Point2.Z = endLine.Point1.Z;
				}
			}
			else
			{
				endLine.Point1 = (BoundaryEndObject as Beam).StartPoint;
				endLine.Point2 = (BoundaryEndObject as Beam).EndPoint;
			}
			#endregion Calculate boundary points.

			#region Compare Slab with referenceObject
			bool xReferenceExchange = false;
			bool yReferenceExchange = false;
			List<Point> mainObjFirstDimension;
			List<Point> mainObjSecondDimension;
			// A setting of 6 makes the side compare against its filler's contour instead of its
			// main point list.
			if (settings.LeftMainObjects != 6)
				mainObjFirstDimension = LeftMainObjList;
			else
				mainObjFirstDimension = GetContourPoints(LeftMainFillerObject);

			if (settings.RightMainObjects != 6)
				mainObjSecondDimension = RightMainObjList;
			else
				mainObjSecondDimension = GetContourPoints(RightMainFillerObject);

			SetPlane csPlane = new SetPlane(model);

			csPlane.AddList(mainObjFirstDimension);
			csPlane.AddList(mainObjSecondDimension);
			csPlane.AddPoints(new Point[] { leftEdge.Point1, endLine.Point1 });

			csPlane.Begin(csys);

			// Both lists are sorted by local X in place. When the main lists are used directly,
			// this reorders LeftMainObjList and RightMainObjList themselves.
			mainObjFirstDimension.Sort(PolygonGeometry.CompareByX);
			mainObjSecondDimension.Sort(PolygonGeometry.CompareByX);

			// X is swapped when the start edge lies at positive local X or the end edge at
			// negative local X.
			if (Compare.GT(leftEdge.Point1.X, 0) || Compare.LT(endLine.Point1.X, 0))
				xReferenceExchange = true;

			// Y is swapped when the left side's lowest-X point lies below the right side's.
			if (Compare.LT(mainObjFirstDimension[0].Y, mainObjSecondDimension[0].Y))
				yReferenceExchange = true;

			csPlane.End();

			// As a result, both axes are negated exactly when Y is swapped, and the two edges are
			// exchanged exactly when only one of X or Y is swapped.
			if (xReferenceExchange == true)
			{
				if (yReferenceExchange != true)
				{
					LineSegment	temp = new LineSegment(leftEdge.Point1, leftEdge.Point2);
					leftEdge = new LineSegment(endLine.Point1, endLine.Point2);
					endLine = temp;
				}
				else
					csys.AxisX = csys.AxisX * -1;
			}

			if (yReferenceExchange == true)
			{
				csys.AxisY = csys.AxisY * -1;

				if (xReferenceExchange != true)
				{
					LineSegment	temp = new LineSegment(leftEdge.Point1, leftEdge.Point2);
					leftEdge = new LineSegment(endLine.Point1, endLine.Point2);
					endLine = temp;

					csys.AxisX = csys.AxisX * -1;
				}
			}
			#endregion Compare Slab with referenceObject

			#region Calculate Origin
			// The origin is only recomputed when at least one of the four point lists holds
			// points.
			if (LeftMainObjList.Count + RightMainObjList.Count + LeftSecObjList.Count + RightSecObjList.Count > 0)
			{
				xReferenceExchange = false;
				csPlane.AddList(LeftMainObjList);
				csPlane.AddList(RightMainObjList);
				csPlane.AddList(LeftSecObjList);
				csPlane.AddList(RightSecObjList);
				csPlane.Begin(csys);
				Point vecX = new Point(1, 0, 0);
				if (ReferenceSeamObject is ControlLine)
				{
					LeftMainObjList.Sort(PolygonGeometry.CompareByX);
					// For a control-line reference, a left main list spanning more than 1000 tilts
					// AxisX by the slope from its first to its last point. For example, AxisX
					// (1,0,0) with a slope Z of 0.1 becomes (1,0,0.1), normalized.
					if (Compare.GT(Distance.PointToPoint(LeftMainObjList[0], LeftMainObjList[LeftMainObjList.Count - 1]), 1000))
					{
						xReferenceExchange = true;
						Vector tempVector = new Vector(LeftMainObjList[LeftMainObjList.Count - 1] - LeftMainObjList[0]);
						tempVector.Normalize();
						vecX = tempVector;
						csPlane.AddPoints(new Point[] {vecX});
						// The frame is ended here so that tempVector is taken in the outer frame,
						// and then it is begun again with the tilted axis.
						csPlane.End();
						tempVector = new Vector(LeftMainObjList[LeftMainObjList.Count - 1] - LeftMainObjList[0]);
						tempVector.Normalize();
						csys.AxisX.Z += tempVector.Z;
						csys.AxisX.Normalize();
						csPlane.Begin(csys);
					}
				}
				// The bounds start at the Int32 limits and are narrowed by each GetBounds call.
				// The secondary lists only count when their setting is 1.
				double x1 = Int32.MaxValue;
				double y1 = x1;
				double x2 = Int32.MinValue;
				double y2 = x1;
				PolygonGeometry.GetBounds(LeftMainObjList, ref x1, ref y1, ref x2, ref y2);
				PolygonGeometry.GetBounds(RightMainObjList, ref x1, ref y1, ref x2, ref y2);

				if (settings.LeftSecondaryObjects == 1)
				{
					PolygonGeometry.GetBounds(LeftSecObjList, ref x1, ref y1, ref x2, ref y2);
				}
				if (settings.RightSecondaryObjects == 1)
				{
					PolygonGeometry.GetBounds(RightSecObjList, ref x1, ref y1, ref x2, ref y2);
				}

				// The new origin has local X 0, with x1 as its Y and y1 as its Z. It is registered
				// so that End converts it before it is assigned to csys.Origin.
				Point localOrigin = new Point(0, x1, y1);
				csPlane.AddPoints(new Point[] { localOrigin });
				csPlane.End();

				csys.Origin = localOrigin;
			}
			#endregion Calculate Origin

			return csys;
		}
    }
}
