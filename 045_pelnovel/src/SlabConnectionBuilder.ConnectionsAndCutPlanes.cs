/*
 * Attaches Tekla connections between a beam and a part, then cuts the part with up to three
 * shapes: a plane cut, a top polygon cut and a bottom polygon cut. CreateCutsAndPlanes measures
 * the beam's two bounding faces and orders them by height. It then finds where a line from
 * firstBeam meets each face and places the cut origins relative to those meeting points. Work
 * frames are opened and closed through the shared `sp` helper, and geometry is read while each
 * frame is active. Options, offsets and heights come from dataPlugin.
 */
using System;
using System.Collections;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Model = Tekla.Structures.Model.Model;
using pelnovel;
using GarraVio;

internal partial class SlabConnectionBuilder
{
	/// <summary>
	/// Inserts at most two connections, each only when configured. The first is chosen by name and
	/// gets number -1. The second is chosen by number, built as JointApplicationNumber * 10000000 +
	/// JointNumber; for example, application 2 and joint 15 give 20000015. Each connection has its
	/// own up-vector code and attribute file.
	/// </summary>
	public void CreateConnections(Beam bm, Part prt)
	{
		if (dataPlugin.ccpjName.Length > 0)
		{
			InsertConnection(bm, prt, -1, dataPlugin.ccpjName, dataPlugin.ccpjRotation1, dataPlugin.ccpjFile1);
		}
		if (dataPlugin.JointNumber > 0)
			InsertConnection(bm, prt, dataPlugin.JointApplicationNumber * 10000000 + dataPlugin.JointNumber, "", dataPlugin.ccpjRotation2, dataPlugin.ccpjFile2);
	}
	
	/// <summary>
	/// Builds a connection with bm as primary and prt as secondary, sets its position and up vector
	/// from code i, loads attributes from the named file and inserts it into the model.
	/// </summary>
	public void InsertConnection(Beam bm, Part prt, int nr, string Name, int i, string files)
	{
		Tekla.Structures.Model.Connection ccpj = new Tekla.Structures.Model.Connection();
		ccpj.SetPrimaryObject(bm);
		ccpj.SetSecondaryObject(prt);
		ccpj.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_NA;
		ccpj.Name = Name;
		ccpj.Number = nr;

		ccpj.PositionType = PositionTypeEnum.MIDDLE_PLANE;

		// Default up vector along +Z. It stays in place for codes 0 and 1 and for any code not
		// listed below.
		ccpj.UpVector = new Vector(0, 0, 1000);
		
		// Code 0 switches to automatic global-Z direction instead of a fixed vector. Codes 1/2
		// give +Z/-Z, 3/4 give -X/+X, and 5/6 give +Y/-Y.
		if (i == 0 ) ccpj.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_GLOBAL_Z;
		else if (i == 3) ccpj.UpVector = new Vector(-1000, 0, 0);
		else if (i == 4 ) ccpj.UpVector = new Vector(1000, 0, 0);
		else if (i == 2 ) ccpj.UpVector = new Vector(0, 0, -1000);
		else if (i == 1 ) ccpj.UpVector = new Vector(0, 0, 1000);
		else if (i == 6 ) ccpj.UpVector = new Vector(0, -1000, 0);
		else if (i == 5 ) ccpj.UpVector = new Vector(0, 1000, 0);

		// The attribute file is loaded after the name, number, position and up vector have been
		// set.
		ccpj.LoadAttributesFromFile(files);

		// On failure, the localized prompt shows the connection's name; nothing further is
		// attempted.
		if (!ccpj.Insert())
		{
			Operation.DisplayPrompt(localization.GetText(StringTableLoader.GetString(6091)) + ccpj.Name);
			return;
		}
	}
	/// <summary>
	/// Runs in three stages. It measures the beam's faces, then adds an optional plane cut
	/// (cutsCB1/2/3, offs1), then adds optional top and bottom polygon cuts (cutsCB4/5/6,
	/// offs2/offs3, TopHeight/BottomHeight). Each cut has prt as its father.
	/// </summary>
	public void CreateCutsAndPlanes(Beam bm, Part prt)
	{
		SetPlane sp = new SetPlane(model);
		// Defaults given to Input.Def: offs1 0, offs2 200, offs3 200, BottomHeight 0, TopHeight
		// 20.
		Input.Def(ref dataPlugin.offs1, 0.0);
		Input.Def(ref dataPlugin.offs2, 200.0);
		Input.Def(ref dataPlugin.offs3, 200.0);
		Input.Def(ref dataPlugin.BottomHeight, 0.0);
		Input.Def(ref dataPlugin.TopHeight, 20.0);
		Vector normal = null;
		// Direction code 3 yields the offset direction used for every cut origin below; codes 1
		// and 7 fill the other two vectors.
		ComputeDirection(bm, prt, 3, ref normal);
		// Two independent copies are taken before normal is rescaled, because the second cut stage
		// scales each copy to its own offset length.
		Vector dn2 = new Vector(normal);
		Vector dn1 = new Vector(normal);
		Vector global_z = null;
		ComputeDirection(bm, prt, 1, ref global_z);
		Vector global_y = null;
		ComputeDirection(bm, prt, 7, ref global_y);
		// Rescaled to length 2000 so that the two lines built next reach 2000 from firstBeam's
		// ends in the normal direction.
		normal.Normalize(2000.0);
		Point LstrtPt = firstBeam.StartPoint;
		Point LendPt = firstBeam.EndPoint;
		Point P1 = new Point(LstrtPt.X + normal.X, LstrtPt.Y + normal.Y, LstrtPt.Z + normal.Z);
		Point P2 = new Point(LendPt.X + normal.X, LendPt.Y + normal.Y, LendPt.Z + normal.Z);

		Point PdirectionL = null;
		Point PdirectionR = null;
		Point Pkasnitsa = null;
		Point PKasnitsaP = null;
		Point PstrtPtwall = null;

		// Lines from firstBeam's start and end along the offset direction. LineWall later locates
		// the cut origins on the beam faces.
		Line LineWall = new Line(LstrtPt, P1);
		Line LineWall2 = new Line(LendPt, P2);
		// Vertical line through the origin, used only to compare the heights of the two face
		// planes.
		Line IPunkt = new Line(new Point(0.0, 0.0, 0.0), new Point(0.0, 0.0, 1000.0));

		Tekla.Structures.Model.Solid s = bm.GetSolid();
      	CoordinateSystem cs = bm.GetCoordinateSystem();
      
        // Work frame taken from the beam's own coordinate system.
        sp.Begin(cs.Origin, cs.AxisX, cs.AxisY);
		bm.Select();
		// The solid is re-selected and fetched again after sp.Begin, so its bounds are read with
		// the beam's frame in effect.
		s = bm.GetSolid();
		PdirectionL = s.MinimumPoint;
		PdirectionR = s.MaximumPoint;
		// Each face gets a second point 100 further along X, so that the plane spans built below
		// are not degenerate.
		Pkasnitsa = s.MinimumPoint;
		Pkasnitsa.X = Pkasnitsa.X + 100.0;
		PstrtPtwall = s.MaximumPoint;
		PstrtPtwall.X = PstrtPtwall.X + 100.0;
		
		sp.AddPoints(PdirectionL);sp.AddPoints(PdirectionR);sp.AddPoints(Pkasnitsa);sp.AddPoints(PstrtPtwall);
		
		sp.End();

		Point Pbm1 = new Point(Pkasnitsa.X, Pkasnitsa.Y + 100.0, Pkasnitsa.Z);
		Point Pbm2 = new Point(PstrtPtwall.X, PstrtPtwall.Y + 100.0, PstrtPtwall.Z);
		// For each face, one vector along X and one diagonal in X and Y. Together they span a
		// plane through the bounding-box corner of that face.
		Vector Vectorin1 = new Vector(Pkasnitsa - PdirectionL);
		Vector VectorOut1 = new Vector(Pbm1 - PdirectionL);
		Vector VectorOut2 = new Vector(Pbm2 - PdirectionR);
		Vector Vectorin2 = new Vector(PstrtPtwall - PdirectionR);

		// gp passes through the minimum corner and gp2 through the maximum corner.
		GeometricPlane gp = new GeometricPlane(PdirectionL, Vectorin1, VectorOut1);
		GeometricPlane gp2 = new GeometricPlane(PdirectionR, Vectorin2, VectorOut2);
		Pkasnitsa = Intersection.LineToPlane(IPunkt, gp);
		PKasnitsaP = Intersection.LineToPlane(IPunkt, gp2);

		// If gp meets the vertical line higher than gp2, every paired value is swapped. After
		// this, gp and its points, vectors and intersection always belong to the lower face, and
		// gp2 to the upper one.
		if (Pkasnitsa.Z > PKasnitsaP.Z)
		{
			Point P1buffer = new Point(PdirectionL);
			PdirectionL = PdirectionR;
			PdirectionR = P1buffer;

			Vector V1buffer = new Vector(Vectorin1);
			Vectorin1 = Vectorin2;
			Vectorin2 = V1buffer;
			Vector V2buffer = new Vector(VectorOut1);
			VectorOut1 = VectorOut2;
			VectorOut2 = V2buffer;

			Point buffer = Pkasnitsa;
			Pkasnitsa = PKasnitsaP;
			PKasnitsaP = buffer;

			GeometricPlane bufpl = new GeometricPlane();
			bufpl = gp; gp = gp2; gp2 = bufpl;
		}

		Vector Vdir = new Vector(0, 0, 1000);
		// Horizontal vector perpendicular to global_z, used as the second axis of the next frame.
		Vector Vn=global_z.Cross(Vdir);

		sp.Begin(PKasnitsaP, global_z, Vn);

		firstBeam.Select();
		LstrtPt = firstBeam.StartPoint;
		LendPt = firstBeam.EndPoint;
		// Endpoints are reordered so that LstrtPt is the lower end of firstBeam. The cut options
		// below that pick the start or end rely on this order.
		if (LstrtPt.Z > LendPt.Z)
		{
			LstrtPt = firstBeam.EndPoint;
			LendPt = firstBeam.StartPoint;
		}

		firstBeam.Select();
		sp.AddPoints(LstrtPt);sp.AddPoints(LendPt);sp.End();

		// Cut origins are measured from where LineWall meets each face. Pkasnitsa lies on the
		// lower face and PKasnitsaP on the upper face.
		Pkasnitsa = Intersection.LineToPlane(LineWall, gp);
		PKasnitsaP = Intersection.LineToPlane(LineWall, gp2);

		int val_cut1_cb2 = dataPlugin.cutsCB2;
		int val_cut1_cb1 = dataPlugin.cutsCB1;
		int val_cut1_cb3 = dataPlugin.cutsCB3;
		double val_cut1_offs1 = dataPlugin.offs1;

		// The plane cut is made only when cutsCB1 is non-zero and cutsCB2 equals 1.
		if (val_cut1_cb1 != 0 && val_cut1_cb2 == 1)
		{
			Point Pcut = new Point();
			Vector Vortogonal = new Vector();

			// cutsCB3 chooses the base point: 0 is the lower-face point, 1 is the midpoint of the
			// two face points, and 2 is the upper-face point. The base is then shifted by offs1
			// along normal.
			if (val_cut1_cb3 == 0)
			{
				normal.Normalize(val_cut1_offs1);
				Pcut.X = Pkasnitsa.X + normal.X;
				Pcut.Y = Pkasnitsa.Y + normal.Y;
				Pcut.Z = Pkasnitsa.Z + normal.Z;
			}
			else if (val_cut1_cb3 == 1)
			{
				normal.Normalize(val_cut1_offs1);
				Pcut.X = (Pkasnitsa.X + PKasnitsaP.X) / 2 + normal.X;
				Pcut.Y = (Pkasnitsa.Y + PKasnitsaP.Y) / 2 + normal.Y;
				Pcut.Z = (Pkasnitsa.Z + PKasnitsaP.Z) / 2 + normal.Z;
			}
			else if (val_cut1_cb3 == 2)
			{
				normal.Normalize(val_cut1_offs1);
				Pcut.X = PKasnitsaP.X + normal.X;
				Pcut.Y = PKasnitsaP.Y + normal.Y;
				Pcut.Z = PKasnitsaP.Z + normal.Z;
			}

			// Plane through Pcut spanned by global_z and global Y. firstBeam's ends are projected
			// onto it to place the cut.
			GeometricPlane gpng = new GeometricPlane(Pcut, global_z, new Vector(0, 1000, 0));
			Point Pback = new Point();

			// cutsCB1 chooses the origin and X axis. Value 1 uses the lower end with global_z,
			// value 2 uses the upper end with firstBeam's direction, and value 3 uses the lower
			// end with firstBeam's direction.
			if (val_cut1_cb1 == 1)
			{
				Pback = Projection.PointToPlane(LstrtPt, gpng);
				Vortogonal = global_z;
			}
			else if (val_cut1_cb1 == 2)
			{
				Pback = Projection.PointToPlane(LendPt, gpng);
				Vortogonal = new Vector(firstBeam.EndPoint - firstBeam.StartPoint);
			}
			else if (val_cut1_cb1 == 3)
			{
				Pback = Projection.PointToPlane(LstrtPt, gpng);
				Vortogonal = new Vector(firstBeam.EndPoint - firstBeam.StartPoint);
			}

			// The axis is flipped so its X component is not negative. This keeps the cut plane's
			// orientation the same whichever way round firstBeam was drawn.
			if (Vortogonal.X < 0)
			{
				Vortogonal.X = -1 * Vortogonal.X;
				Vortogonal.Y = -1 * Vortogonal.Y;
				Vortogonal.Z = -1 * Vortogonal.Z;
			}

			Tekla.Structures.Model.CutPlane cp = new Tekla.Structures.Model.CutPlane();
			cp.Plane = new Tekla.Structures.Model.Plane();
			cp.Plane.Origin = Pback;
			cp.Plane.AxisX = Vortogonal;
			cp.Plane.AxisY = new Vector(0, 1000, 0);

			cp.Father = prt;
			cp.Insert();
		}

		int val_cut2_cb1 = dataPlugin.cutsCB4;
		int val_cut2_cb2 = dataPlugin.cutsCB5;
		int val_cut2_cb3 = dataPlugin.cutsCB6;
		double val_cut2_offs1 = dataPlugin.offs2;
		double val_cut2_offs2 = dataPlugin.offs3;
		double val_cut2_ht = dataPlugin.TopHeight;
		double val_cut2_hb = dataPlugin.BottomHeight;

		// The top and bottom polygon cuts run only when cutsCB4 is non-zero. Each of them then
		// also needs a non-zero height.
		if (val_cut2_cb1 != 0)
		{
			Point PlateP1 = new Point();
			Point PlateP2 = new Point();

			prt.Select();

			// dn2 is scaled to offs2 for the top frame origin and dn1 to offs3 for the bottom one.
			// With the defaults, each origin lies 200 from its base point.
			dn2.Normalize(val_cut2_offs1);
			dn1.Normalize(val_cut2_offs2);

			// cutsCB5 (top) and cutsCB6 (bottom) pick the base point with the same 0/1/2 rule as
			// the plane cut.
			if (val_cut2_cb2 == 0)
			{
				PlateP1.X = Pkasnitsa.X + dn2.X;
				PlateP1.Y = Pkasnitsa.Y + dn2.Y;
				PlateP1.Z = Pkasnitsa.Z + dn2.Z;
			}
			else if (val_cut2_cb2 == 1)
			{
				PlateP1.X = (Pkasnitsa.X + PKasnitsaP.X) / 2 + dn2.X;
				PlateP1.Y = (Pkasnitsa.Y + PKasnitsaP.Y) / 2 + dn2.Y;
				PlateP1.Z = (Pkasnitsa.Z + PKasnitsaP.Z) / 2 + dn2.Z;
			}
			else if (val_cut2_cb2 == 2)
			{
				PlateP1.X = PKasnitsaP.X + dn2.X;
				PlateP1.Y = PKasnitsaP.Y + dn2.Y;
				PlateP1.Z = PKasnitsaP.Z + dn2.Z;
			}

			if (val_cut2_cb3 == 0)
			{
				PlateP2.X = Pkasnitsa.X + dn1.X;
				PlateP2.Y = Pkasnitsa.Y + dn1.Y;
				PlateP2.Z = Pkasnitsa.Z + dn1.Z;
			}
			else if (val_cut2_cb3 == 1)
			{
				PlateP2.X = (Pkasnitsa.X + PKasnitsaP.X) / 2 + dn1.X;
				PlateP2.Y = (Pkasnitsa.Y + PKasnitsaP.Y) / 2 + dn1.Y;
				PlateP2.Z = (Pkasnitsa.Z + PKasnitsaP.Z) / 2 + dn1.Z;
			}
			else if (val_cut2_cb3 == 2)
			{
				PlateP2.X = PKasnitsaP.X + dn1.X;
				PlateP2.Y = PKasnitsaP.Y + dn1.Y;
				PlateP2.Z = PKasnitsaP.Z + dn1.Z;
			}

			// Vectorin2 is made to point toward +X, because it becomes the X axis of both cut
			// frames.
			if (Vectorin2.X < 0)
			{
				Vectorin2 *= -1;
			}

			GeometricPlane gpTopPlat = new GeometricPlane(PlateP1, Vectorin2, VectorOut2);
			GeometricPlane gpBotPlat = new GeometricPlane(PlateP2, Vectorin2, VectorOut2);

			CoordinateSystem p_infoCS = prt.GetCoordinateSystem();

			Point P3lM = null;
			Point P3lP = null;
			Point P3lH = null;
			Point P3lK = null;

			// Frame on the part's origin and X axis with global Y as the second axis. The part's
			// bounding box is read in this frame.
			sp.Begin(p_infoCS.Origin, p_infoCS.AxisX, new Vector(0, 100, 0));
			prt.Select();

			Tekla.Structures.Model.Solid s2 = prt.GetSolid();
			P3lM = s2.MinimumPoint;
			P3lH = s2.MaximumPoint;

			// The bounding box is widened by 5 in X and Z. P3lP and P3lK then complete its four
			// X/Z corners: minX/maxZ and maxX/minZ alongside min and max.
			P3lM.X -= 5;
			P3lH.X += 5;
			P3lM.Z = s2.MinimumPoint.Z - 5;
			P3lH.Z = s2.MaximumPoint.Z + 5;

			P3lP = new Point(P3lH);
			P3lP.X = P3lM.X;
			P3lK = new Point(P3lM);
			P3lK.X = P3lH.X;

			sp.AddPoints(P3lM);sp.AddPoints(P3lH);sp.AddPoints(P3lP);sp.AddPoints(P3lK);

			sp.End();

			prt.Select();

			// A margin of 5 that extends each height band beyond the part's top or bottom face.
			double Adabus = 5;
			if (val_cut2_ht != 0)
			{
				sp.Begin(PlateP1, Vectorin2, VectorOut2);

				// The four corners are reordered by SortPointsByHeight before the section is built
				// in this frame.
				SortPointsByHeight(ref P3lM, ref P3lP, ref P3lH, ref P3lK);

				prt.Select();
				s2 = prt.GetSolid();

				Point lPP11 = new Point(P3lM);
				Point lPP21 = new Point(P3lP);
				Point lPP12 = new Point(P3lK);
				Point lPP22 = new Point(P3lH);
				// The band runs from 5 above the part's top down to TopHeight below it, and Y is
				// set to its centre. With TopHeight 20, sredVal1 = 12.5, so Y = maxY + 5 - 12.5 =
				// maxY - 7.5.
				double sredVal1 = (val_cut2_ht + Adabus) / 2;

				lPP11.Y = s2.MaximumPoint.Y + Adabus - sredVal1;
				lPP21.Y = s2.MaximumPoint.Y + Adabus - sredVal1;
				lPP12.Y = s2.MaximumPoint.Y + Adabus - sredVal1;
				lPP22.Y = s2.MaximumPoint.Y + Adabus - sredVal1;

				ArrayList lisOut1 = new ArrayList();
				lisOut1.Add(lPP11); lisOut1.Add(lPP21); lisOut1.Add(lPP12); lisOut1.Add(lPP22);

				ArrayList listPointLine1 = new ArrayList();

				// Section points of the solid at the top face for the given height. Their X
				// extremes give the segment p1–p2 that the cut polygon starts from.
				CollectSectionPoints(ref listPointLine1, s2.MaximumPoint.Y, val_cut2_ht, s2);

				Point p1 = null, p2 = null;
				FindExtremePointsX(listPointLine1, ref p1, ref p2);

				if(p1 != null && p2 != null)
				{
					p1.Y = s2.MaximumPoint.Y + Adabus - sredVal1;
					p2.Y = s2.MaximumPoint.Y + Adabus - sredVal1;
					Vector Xlength = new Vector(p1 - p2);
					CoordinateSystem partCoOr = prt.GetCoordinateSystem();
					Vector vectorDX = partCoOr.AxisX;
					// The part's X axis is flipped so its Z component is not positive, which makes
					// the angle to the section segment consistent.
					if (vectorDX.Z > 0) vectorDX *= -1;

					double offsettopDestLine = Xlength.GetAngleBetween(vectorDX);
					double cathetusTopDestLine = CalculateSlopeLength(offsettopDestLine);

					// The segment is lengthened at both ends by the slope length that
					// CalculateSlopeLength derives from that angle.
					p1.X -= cathetusTopDestLine;
					p2.X += cathetusTopDestLine;
					ArrayList PolyLinePoints1 = new ArrayList();
					PolyLinePoints1.Add(p1);
					PolyLinePoints1.Add(p2);
					ArrayList PolyLinePoints2 = new ArrayList(); PolyLinePoints2.Add(p1); PolyLinePoints2.Add(p2);
					// Both candidate polygons start with p1, p2 and then take the corners with Z
					// >= 0. The corners are visited cyclically from the index given by
					// FindLastNegativeIndex. For example, a start index of 2 over 4 corners visits
					// 2, 3, 0, 1.
					int pt1IndPolyLine = FindLastNegativeIndex(lisOut1);

					ArrayList rightPointLisTemp = new ArrayList();
					for (int i = 0; i < lisOut1.Count; i++)
					{
						int indx = (i + pt1IndPolyLine) % lisOut1.Count;
						Point tempP = lisOut1[indx] as Point;

						if (tempP.Z >= 0)
							rightPointLisTemp.Add(tempP);
					}

					// The first candidate appends the corners in visit order and the second in
					// reverse order. The candidate with the larger ComputePolygonArea2 result is
					// the one cut.
					PolyLinePoints1.AddRange(rightPointLisTemp);

					rightPointLisTemp.Reverse();

					PolyLinePoints2.AddRange(rightPointLisTemp);

					double Xlength1 = ComputePolygonArea2(ref PolyLinePoints1);
					double Xlength2 = ComputePolygonArea2(ref PolyLinePoints2);

					if (Xlength1 > Xlength2)
					{
						CutPolygon(PolyLinePoints1, prt, val_cut2_ht, Adabus);
					}
					else
					{
						CutPolygon(PolyLinePoints2, prt, val_cut2_ht, Adabus);
					}
				}

				sp.End();
			}

			if (val_cut2_hb != 0)
			{
				sp.Begin(PlateP2, Vectorin2, VectorOut2);

				SortPointsByHeight(ref P3lM, ref P3lP, ref P3lH, ref P3lK);

				prt.Select();
				s2 = prt.GetSolid();

				Point lPP11 = new Point(P3lM);
				Point lPP21 = new Point(P3lP);
				Point lPP12 = new Point(P3lK);
				Point lPP22 = new Point(P3lH);
				// Mirror of the top band at the bottom face. With BottomHeight 20, Y = minY - 5 +
				// 12.5 = minY + 7.5, which is the centre of the span from minY - 5 to minY + 20.
				double sredVal2 = (val_cut2_hb + Adabus) / 2;

				lPP11.Y = s2.MinimumPoint.Y - Adabus + sredVal2;
				lPP21.Y = s2.MinimumPoint.Y - Adabus + sredVal2;
				lPP12.Y = s2.MinimumPoint.Y - Adabus + sredVal2;
				lPP22.Y = s2.MinimumPoint.Y - Adabus + sredVal2;

				ArrayList lisOut2 = new ArrayList();

				lisOut2.Add(lPP11); lisOut2.Add(lPP21); lisOut2.Add(lPP12); lisOut2.Add(lPP22);

				Point p1 = null, p2 = null;
				ArrayList listPointLine2 = new ArrayList();

				// The section is taken BottomHeight above the part's bottom face.
				CollectSectionPoints(ref listPointLine2, s2.MinimumPoint.Y + val_cut2_hb, val_cut2_hb, s2);

				FindExtremePointsX(listPointLine2, ref p1, ref p2);

				if(p1 != null && p2 != null)
				{
					p1.Y = s2.MinimumPoint.Y - Adabus + sredVal2;
					p2.Y = s2.MinimumPoint.Y - Adabus + sredVal2;
					Vector Xlength2 = new Vector(p1 - p2);
					CoordinateSystem partCoOr = prt.GetCoordinateSystem();
					Vector vectorDX = partCoOr.AxisX;
					if (vectorDX.Z > 0) vectorDX *= -1;

					double offsetbotDestLine = Xlength2.GetAngleBetween(vectorDX);
					double cathetusbotDestLine = CalculateSlopeLength(offsetbotDestLine);

					p1.X -= cathetusbotDestLine;
					p2.X += cathetusbotDestLine;
					ArrayList PolyLinePoints1 = new ArrayList();
					PolyLinePoints1.Add(p1);
					PolyLinePoints1.Add(p2);
					ArrayList PolyLinePoints2 = new ArrayList(); PolyLinePoints2.Add(p1); PolyLinePoints2.Add(p2);
					int pt1IndPolyLine = FindLastNegativeIndex(lisOut2);

					ArrayList rightPointLisTemp = new ArrayList();
					for (int i = 0; i < lisOut2.Count; i++)
					{
						int indx = (i + pt1IndPolyLine) % lisOut2.Count;
						Point tempP = lisOut2[indx] as Point;

						if (tempP.Z >= 0)
							rightPointLisTemp.Add(tempP);
					}

					PolyLinePoints1.AddRange(rightPointLisTemp);

					rightPointLisTemp.Reverse();

					PolyLinePoints2.AddRange(rightPointLisTemp);

					double Xlength1 = ComputePolygonArea2(ref PolyLinePoints1);
					double Xlength2n = ComputePolygonArea2(ref PolyLinePoints2);

					if (Xlength1 > Xlength2n)
					{
						CutPolygon(PolyLinePoints1, prt, val_cut2_hb, Adabus);
					}
					else
					{
						CutPolygon(PolyLinePoints2, prt, val_cut2_hb, Adabus);
					}
				}
				// Registered points are cleared before this last frame is closed.
				sp.RemoveAllPoints();
				sp.End();
			}	
		}
	}
}
