/*
 * Creates the slab geometry and its model parts in Tekla Structures from outline points.
 * ComputeSlabPlane builds a plane and coordinate system from three neighbouring points.
 * ProjectPointsToPlane and GetPlateOutlinePoints move points onto a reference plane or derive them
 * from a plate. The TryCreate methods insert beams and contour plates configured from the shared
 * settings field. AddBeamCuts then needs an already inserted beam, because the fittings and cut
 * planes it creates use that beam as Father. The shared excludedPoints and blockedPoints lists
 * change how ProjectPointsToPlane treats nearby points.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;

using Tekla.Structures.Geometry3d;

namespace ObnoLia
{
    public partial class ObnoLiaPlugin:PluginBase
    {
        /// <summary>
        /// Computes the plane and coordinate system of the slab from three outline points
        /// </summary>
        private GeometricPlane ComputeSlabPlane(GeometricPlane coorplane, GeometricPlane abobject, List<Point> selectedP, int selection, out CoordinateSystem csReturn, out Vector setVector, out int index3)
		{
			CoordinateSystem cs = null;
			GeometricPlane returnPlane = null;
			setVector = new Vector(1, 0, 0); // set An direction of wall in abtrary way.
			// The origin is the point after selection (index2), and the plane is spanned toward
			// selection and selection+2. A third candidate, index3, is kept for later. Each index
			// wraps past the end of the list; for example, with 4 points and selection 2 this
			// gives index2=3, index=0 and index3=1.
			int index = selection + 2;
			int index2 = selection + 1;
			index3 = selection + 3;
			if (index2 >= selectedP.Count)
			{
				index2 = 0;
				index = 1;
				index3 = 2;
			}
			else if (index >= selectedP.Count)
			{
				index = 0;
				index3 = 1;
			}
			else if (index3 >= selectedP.Count)
			{
				index3 = 0;
			}
			
			// If the selection point and the point at index are identical, vectorB would be zero.
			// In that case index moves on to index3, and index3 advances and wraps again.
			if (selectedP[selection].Equals(selectedP[index]))
			{
				index = index3;
				index3 = index3 + 1;
				if (index3 >= selectedP.Count)
				{
					index3 = 0;
				}
			}
			Vector vectorA = new Vector(selectedP[selection] - selectedP[index2]);
			Vector vectorB = new Vector(selectedP[index] - selectedP[index2]);
			vectorA.Normalize();
			vectorB.Normalize();
			int maxX1Idx;
			// Picks whichever of the two neighbour points has the edge with the larger absolute X
			// component. When the two are equal under Compare.GT, the point at index is used. That
			// point later fixes the X axis of the coordinate system.
			if (pelnovel.Compare.GT(Math.Abs(((Point)vectorA).X) * 100, Math.Abs(((Point)vectorB).X) * 100))
			{
				maxX1Idx = selection;
			}
			else
			{
				maxX1Idx = index;
			}
			returnPlane = new GeometricPlane(new Point(selectedP[index2]), vectorA, vectorB);
			// When the slab plane does not cut coorplane (null line), the method returns the
			// three-point plane with csReturn null. setVector then still holds its initial
			// (1,0,0).
			Line verticXLine = Intersection.PlaneToPlane(returnPlane, coorplane);
            if (verticXLine == null)
            {
                csReturn = cs;
                return returnPlane;
            }
            vectorA = new Vector((Point)verticXLine.Direction);
			// setVector keeps the direction of the line where the slab meets coorplane. It is
			// handed to the caller and serves as the fallback X axis below.
			setVector = new Vector((Point)vectorA);
			Line findangleLane = Intersection.PlaneToPlane(returnPlane, abobject);
            if (findangleLane == null)
            {
                csReturn = cs;
                return returnPlane;
            }
            vectorB = new Vector((Point)findangleLane.Direction);
			// D measures how far along the abobject intersection line point maxX1Idx lies from the
			// line origin. P1 = Origin + D*direction is the foot of the perpendicular when the
			// direction has unit length. vectorA then runs from that line to the point.
			double D = vectorB.Dot(new Vector(selectedP[maxX1Idx] - findangleLane.Origin));
			Point P1 = new Point(findangleLane.Origin + D * vectorB);         
            vectorA = new Vector(selectedP[maxX1Idx] - P1);
			vectorA.Normalize();
			vectorB.Normalize();
			// The Equals checks are exact and are made on normalized vectors. A zero vectorA (the
			// point lies on the line) or one parallel to vectorB would give a degenerate system,
			// so setVector is used instead.
			if (vectorA.Equals(new Vector(0, 0, 0)) == true || vectorA.Equals(vectorB) == true || vectorA.Equals(vectorB * -1) == true)
			{
				vectorA = setVector;
			}
			vectorA.Normalize();
			// The coordinate system and the returned plane share the origin at index2 and the same
			// two axes.
			cs = new CoordinateSystem(new Point(selectedP[index2]), vectorA, vectorB);
			returnPlane = new GeometricPlane(new Point(selectedP[index2]), vectorA, vectorB);
			csReturn = cs;
			return returnPlane;
		}
       
       /// <summary>
		/// Adds fittings and cut planes to the beam along the slab edge points
		/// </summary>
		/// <param name="objBeam"></param>
		/// <param name="selectedP"></param>
		/// <param name="tStart"></param>
		/// <param name="tEnd"></param>
        private void AddBeamCuts(ref Beam objBeam, List<Point> selectedP, Point tStart, Point tEnd)
		{
			// The sign of counter depends on the beam's Position.Plane: +1 for RIGHT, -1
			// otherwise. It sets the up or down direction of every fitting plane's Y axis.
			int counter = -1;
			Vector vector = new Vector(tEnd - tStart);
			// Scaled to length 100 so it can be compared exactly with plane.AxisX, which is also
			// scaled to 100 further down.
			double length = vector.Normalize(100);
			if (objBeam.Position.Plane == Position.PlaneEnum.RIGHT)
			{
				counter = 1;
			}
			//Identify clockwise or anti clock wise
			int orientation = -1;
			// The sign of each cut plane's Y axis follows the winding of the polygon, so that the
			// cut side matches the polygon's orientation.
			if (pelnovel.PolygonOperation.GetPolygonOrientation(selectedP) == true)
			{
				orientation = 1;
			}
			for (int index = 0; index < selectedP.Count; index++)
			{
				// Each edge runs from a point back to its predecessor, and point 0 pairs with the
				// last point. With 4 points the edges are (0,3), (1,0), (2,1), (3,2).
				int nextIndex = index - 1; // Decide as next index (present index - 1)
				if (index == 0)             // when index is first, next index must be last
				{
					nextIndex = selectedP.Count - 1;
				}
				Plane plane = new Plane();
				Fitting fit = new Fitting();
				CutPlane cutPlane = new CutPlane();
				
				plane.Origin = selectedP[index];
				// AxisX follows the edge and AxisY is vertical, so each plane stands upright
				// through the edge.
				plane.AxisX = new Vector(selectedP[nextIndex] - selectedP[index]);
				plane.AxisY = new Vector(0, 0, counter * 100);
				plane.AxisX.Normalize(100.0);

				// An edge with exactly one end on the beam's start or end point (matched in X and
				// Y only) gets a fitting. Triangles skip this and fall through to the cut checks.
				if ((this.IsOnEdge(selectedP[index], objBeam.StartPoint, objBeam.EndPoint)
                     && !this.IsOnEdge(selectedP[nextIndex], objBeam.StartPoint, objBeam.EndPoint))
				    || (!this.IsOnEdge(selectedP[index], objBeam.StartPoint, objBeam.EndPoint)
                     && this.IsOnEdge(selectedP[nextIndex], objBeam.StartPoint, objBeam.EndPoint)))
				{
					if(selectedP.Count !=3)
					{
						fit.Plane = plane;
						fit.Father = objBeam;
						fit.Insert();
						continue;
					}
				}
				// Edges with both ends on beam end points get no cut. In non-triangles, edges not
				// exactly parallel to the beam are skipped unless |Y| > 1.5·|X|. For example, an
				// edge direction of (60,80) is skipped because 80 is not greater than 90, while
				// (0,100) is cut.
				if ((this.IsOnEdge(selectedP[index], objBeam.StartPoint, objBeam.EndPoint)
                     && this.IsOnEdge(selectedP[nextIndex], objBeam.StartPoint, objBeam.EndPoint))
				    || (!plane.AxisX.Equals(vector) && !plane.AxisX.Equals(vector *-1)
				        && selectedP.Count !=3 && !pelnovel.Compare.GT(Math.Abs(((Point)plane.AxisX).Y), Math.Abs(((Point)plane.AxisX).X) * 1.5)))
				{
					continue;
				}
				// AxisY is replaced here, so the cut plane uses the polygon orientation sign
				// rather than counter.
				plane.AxisY = new Vector(0, 0, orientation * 100);
				cutPlane.Plane = plane;
				cutPlane.Father = objBeam;
				cutPlane.Insert();
			}
		}

       /// <summary>
		/// Moves the points that lie off the plane onto the given lines or the plane
		/// </summary>
        /// <returns></returns>
        private List<Point> ProjectPointsToPlane(List<Point> selectedP, GeometricPlane coorPlane, Line xLine, Line angleOrigin)
		{
			List<Point> returnPointList = new List<Point>();
			for (int index = 0; index < selectedP.Count; index++)
			{
               
				double dist = Distance.PointToPlane(selectedP[index], coorPlane);
				// Points whose distance to coorPlane, scaled by 1000, does not exceed zero are
				// copied unchanged at the end of the loop. Only points off the plane are moved.
				if (pelnovel.Compare.GT(dist * 1000, 0))
				{
					Point _tempModifyPoint;
					if (xLine != null && angleOrigin != null)
					{
						
						// With both lines given, the point goes onto the nearer line. Equal
						// distances choose xLine, because GT is strict.
						if (pelnovel.Compare.GT(Distance.PointToLine(selectedP[index], xLine), Distance.PointToLine(selectedP[index], angleOrigin)))
						{
							_tempModifyPoint = Projection.PointToLine(selectedP[index], angleOrigin);
						}
						else
						{
							_tempModifyPoint = Projection.PointToLine(selectedP[index], xLine);
						}
					}
					else
					{
						// With one line or none, the default is a plane projection. A line
						// projection is kept only when it leaves X unchanged; otherwise
						// projectToPlane reverts the point to the plane projection.
						bool projectToPlane = true;
						_tempModifyPoint = Projection.PointToPlane(selectedP[index], coorPlane);
						if(null != xLine)
						{                    	
							_tempModifyPoint = Projection.PointToLine(selectedP[index], xLine);
							projectToPlane = pelnovel.Compare.NE(_tempModifyPoint.X, selectedP[index].X);
						}
						else if(null != angleOrigin)
						{
							_tempModifyPoint = Projection.PointToLine(selectedP[index], angleOrigin);
							projectToPlane = pelnovel.Compare.NE(_tempModifyPoint.X, selectedP[index].X);
						}
						if(projectToPlane)
						{
							_tempModifyPoint = Projection.PointToPlane(selectedP[index], coorPlane);
						}
					}
					// Points within 2.5 in XY of an excluded or blocked point override the results
					// above. They take the plane projection with their original X restored.
					if (IsNearAnyPoint(excludedPoints, selectedP[index]) || IsNearAnyPoint(blockedPoints, selectedP[index]))
					{
						_tempModifyPoint = Projection.PointToPlane(selectedP[index], coorPlane);
						_tempModifyPoint.X = selectedP[index].X;
					}
					// A new Point is added in both branches so that later edits to the result do
					// not touch the caller's points.
					returnPointList.Add(new Point(_tempModifyPoint));
					continue;
				}
				returnPointList.Add(new Point(selectedP[index]));
			}
			return returnPointList;
		}
       
       /// <summary>
		/// Gets 4 outline points of the contour plate from its edge points
		/// </summary>
		/// <returns></returns>
		private List<Point> GetPlateOutlinePoints(ContourPlate objContourPlate, bool point4isMaxX, GeometricPlane coorPlane)
        {
            ArrayList tmpAL = objContourPlate.Contour.ContourPoints;

            List<Point> returnPointList = new List<Point>();
            int Idx4 = 0;
            int Idx1 = 1;
            int Idx3 = tmpAL.Count - 1;
            int Idx2 = Idx3 - 1;
            // With point4isMaxX the loop looks for the smallest X, so the search starts from the
            // largest int value. Otherwise it starts from the first point's X and looks for a
            // larger one. Point 0 takes part in the comparison as well.
            double chkMAX = 2147483647;
            double tmpX;
            
            if (!point4isMaxX)
            {
                chkMAX = ((tmpAL[0] as ContourPoint).X);
            }

            // The search tracks only Idx4. The Idx3 values set inside the loop are overwritten
            // right after it. Because the comparisons are strict, the first of several equal X
            // values wins.
            for (int ii = 0; ii < tmpAL.Count; ii++)
            {
                tmpX = ((tmpAL[ii] as ContourPoint).X);
                if (point4isMaxX && pelnovel.Compare.LT(tmpX * 100, chkMAX * 100))
                {
                    Idx3 = Idx4;
                    chkMAX = tmpX;
                    Idx4 = ii;
                }
                else if (!point4isMaxX && pelnovel.Compare.GT(tmpX * 100, chkMAX * 100))
                {
                    Idx3 = Idx4;
                    chkMAX = tmpX;
                    Idx4 = ii;
                }
            }
            // Idx1 and Idx3 become the neighbours after and before the extreme point, wrapping at
            // both ends of the contour.
            Idx1 = Idx4 + 1;
            Idx3 = Idx4 - 1;
            if (Idx1 >= tmpAL.Count)
            {
                Idx1 = 0;
            }
            if (Idx3 < 0)
            {
                Idx3 = tmpAL.Count - 1;
            }

            ContourPoint tmpCP0 = tmpAL[(int)Idx4] as ContourPoint;
            ContourPoint tmpCP1 = tmpAL[(int)Idx1] as ContourPoint;
            Vector tmpVec1 = new Vector(tmpCP0 - tmpCP1);
            tmpVec1.Normalize();
            // If the edge from Idx4 to Idx1 is mainly along Y, Idx1 switches to the previous
            // point. A clash with Idx3 is then resolved by moving Idx3 to the next point and Idx2
            // to the one after it. For example, with 4 points and Idx4=0 this gives Idx1=3, Idx3=1
            // and Idx2=2.
            if (pelnovel.Compare.GT(Math.Abs(((Point)tmpVec1).Y), Math.Abs(((Point)tmpVec1).X)))
            {
                Idx1 = Idx4 - 1;
                if (Idx1 < 0)
                {
                    Idx1 = tmpAL.Count - 1;
                }

                if (Idx1 == Idx3)
                {
                    Idx3 = Idx4 + 1;
                    if (Idx3 >= tmpAL.Count)
                    {
                        Idx3 = 0;
                    }
                    Idx2 = Idx3 + 1;
                }
            }

            // If Idx1 and Idx3 still coincide, Idx3 is reset to the point before Idx4 and Idx2 to
            // the point before that.
            if (Idx1 == Idx3)
            {
                Idx3 = Idx4 - 1;
                if (Idx3 < 0)
                {
                    Idx3 = tmpAL.Count - 1;
                }
                Idx2 = Idx3 - 1;
            }

            // Idx2 can be one past either end after the steps above, so it is wrapped into range
            // here.
            if (Idx2 >= tmpAL.Count)
            {
                Idx2 = 0;
            }
            else if (Idx2 < 0)
            {
                Idx2 = tmpAL.Count - 1;
            }

            // The thickness is read from the profile string after any leading non-digit prefix. The
            // raise applied to the top points depends on Depth: the full thickness for FRONT, half
            // for MIDDLE and none for BEHIND.
            double TmpH = double.Parse(string.Concat(objContourPlate.Profile.ProfileString.SkipWhile(c => !char.IsDigit(c))), NumberStyles.Float, CultureInfo.InvariantCulture);
            if (objContourPlate.Position.Depth == Position.DepthEnum.BEHIND)
            {
                TmpH = 0;
            }
            else if (objContourPlate.Position.Depth == Position.DepthEnum.MIDDLE)
            {
                TmpH = (TmpH / 2.0);
            }

            // The contour points are added before Begin, which receives the plate's coordinate
            // system. The four top points are added before End is called.
            pelnovel.SetPlane tmpSP = new pelnovel.SetPlane(model);
            tmpSP.AddArrayList(tmpAL);
            tmpSP.Begin(objContourPlate.GetCoordinateSystem());
            ContourPoint tmpCP = tmpAL[(int)Idx4] as ContourPoint;
            // Each outline point is lifted by the depth-dependent thickness plus its chamfer DZ1.
            Point tmpPos1 = new Point(tmpCP.X, tmpCP.Y, tmpCP.Z + TmpH + tmpCP.Chamfer.DZ1);
            tmpCP = tmpAL[(int)Idx1] as ContourPoint;
            Point tmpPos2 = new Point(tmpCP.X, tmpCP.Y, tmpCP.Z + TmpH + tmpCP.Chamfer.DZ1);
            tmpCP = tmpAL[(int)Idx3] as ContourPoint;
            Point tmpPos3 = new Point(tmpCP.X, tmpCP.Y, tmpCP.Z + TmpH + tmpCP.Chamfer.DZ1);
            tmpCP = tmpAL[(int)Idx2] as ContourPoint;
            Point tmpPos4 = new Point(tmpCP.X, tmpCP.Y, tmpCP.Z + TmpH + tmpCP.Chamfer.DZ1);

            tmpSP.AddPoints(new Point[] { tmpPos1, tmpPos2, tmpPos3, tmpPos4 });
            tmpSP.End();
            Point tmpPntInt1 = Intersection.LineToPlane(new Line(tmpPos1, tmpPos2), coorPlane);
            if (tmpPntInt1 != null && !Point.AreEqual(tmpPntInt1, tmpPos1))
            {
                returnPointList.Add(new Point(tmpPntInt1));
                returnPointList.Add(new Point(tmpPos1));
            }
            else
            {
                returnPointList.Add(new Point(tmpPos1));
                returnPointList.Add(new Point(tmpPos2));
            }
            returnPointList.Sort(PolygonGeometry.CompareByX);

            tmpPntInt1 = Intersection.LineToPlane(new Line(tmpPos3, tmpPos4), coorPlane);
            List<Point> tmpList2 = new List<Point>();
            if (tmpPntInt1 != null && !Point.AreEqual(tmpPntInt1, tmpPos3))
            {
                tmpList2.Add(new Point(tmpPntInt1));
                tmpList2.Add(new Point(tmpPos3));
            }
            else
            {
                tmpList2.Add(new Point(tmpPos3));
                tmpList2.Add(new Point(tmpPos4));
            }

            tmpList2.Sort(PolygonGeometry.CompareByX);
            returnPointList.AddRange(tmpList2);
            return returnPointList;
        }
       
       /// <summary>
		/// Create Beam on slab edge point
		/// </summary>
		/// <param name="tStart"></param>
		/// <param name="tEnd"></param>
		/// <returns></returns>
		private bool TryCreateBoundedBeam(Point tStart, Point tEnd, out Beam objBeam, out List<Point> selectedP, Position.PlaneEnum position = Position.PlaneEnum.MIDDLE)
		{
			// The profile string joins the slab thickness and width with a looked-up resource
			// string between them.
			bool blnReturn = false;
			objBeam = new Beam(tStart, tEnd);
			objBeam.Name = settings.SlabName;
			objBeam.Class = settings.SlabClass;
			objBeam.Profile.ProfileString = settings.SlabProfileThickness + ResourceStrings.LookupString(21527) + settings.SlabProfileWidth;
			objBeam.Material.MaterialString = settings.SlabMaterial;
			objBeam.PartNumber.Prefix = settings.SlabPrefix;
			objBeam.PartNumber.StartNumber = settings.SlabStartNum;
			objBeam.AssemblyNumber.Prefix = settings.SlabSecondPrefix;
			objBeam.AssemblyNumber.StartNumber = settings.SlabSecondStartNum;
			objBeam.Finish = settings.SlabFinish;
			objBeam.Position.Depth = Position.DepthEnum.FRONT;
            // This overwrites the SlabPrefix set above, so the part prefix that takes effect is
            // SlabBeamPrefix.
            objBeam.PartNumber.Prefix = settings.SlabBeamPrefix;
            objBeam.Position.Plane = position;
			selectedP = new List<Point>();
			// Insert is not attempted when the two points are equal. On false, selectedP stays
			// empty.
			if (Point.AreEqual(tStart, tEnd) == true || objBeam.Insert() == false)
			{
				return blnReturn;
			}
			// The user property is set after Insert, so Modify is needed to store it.
			if (settings.SlabComment != string.Empty)
			{
				objBeam.SetUserProperty(ResourceStrings.LookupString(21521), settings.SlabComment);
				objBeam.Modify();
			}
			blnReturn = true;
			// selectedP receives the four XY corners of the solid's bounding box at its minimum Z.
			// For min (0,0,0) and max (1000,200,300) it holds (0,0,0), (0,200,0), (1000,200,0),
			// (1000,0,0).
			Point RPoint1 = objBeam.GetSolid().MinimumPoint;
			Point RPoint2 = objBeam.GetSolid().MaximumPoint;
			selectedP.Add(RPoint1);
			selectedP.Add(new Point(RPoint1.X, RPoint2.Y, RPoint1.Z));
			selectedP.Add(new Point(RPoint2.X, RPoint2.Y, RPoint1.Z));
			selectedP.Add(new Point(RPoint2.X, RPoint1.Y, RPoint1.Z));
			return blnReturn;
		}


       /// <summary>
       /// Builds a border beam from the LeftBorder settings with the slab material. Depth is FRONT
       /// when BorderPosition is 0 and BEHIND for any other value. Returns true only when the
       /// points differ and Insert succeeds.
       /// </summary>
       private bool TryCreatePrimaryBeam(Point tStart, Point tEnd, out Beam objBeam, Position.PlaneEnum position = Position.PlaneEnum.MIDDLE)
		{
			bool blnReturn = false;
			objBeam = new Beam(tStart, tEnd);
			objBeam.Name = settings.LeftBorderName;
			objBeam.Class = settings.LeftBorderClass;
			objBeam.Profile.ProfileString = settings.LeftBorderProfile;
			objBeam.Material.MaterialString = settings.SlabMaterial;
			objBeam.PartNumber.Prefix = settings.LeftBorderPrefix;
			objBeam.PartNumber.StartNumber = settings.LeftBorderStartNum;
			objBeam.AssemblyNumber.Prefix = settings.LeftBorderSecondPrefix;
			objBeam.AssemblyNumber.StartNumber = settings.LeftBorderSecondStartNum;
			objBeam.Finish = settings.LeftBorderFinish;
			objBeam.Position.Rotation = ToRotation(settings.LeftBorderRotation);
			if (settings.BorderPosition == 0)
			{
				objBeam.Position.Depth = Position.DepthEnum.FRONT;
			}
			else
			{
				objBeam.Position.Depth = Position.DepthEnum.BEHIND;
			}
			objBeam.Position.Plane = position;
            if (Point.AreEqual(tStart, tEnd) == false && objBeam.Insert() == true)
            {
                if (settings.LeftBorderComment != string.Empty)
                {
                    objBeam.SetUserProperty(ResourceStrings.LookupString(21521), settings.LeftBorderComment);
                    objBeam.Modify();
                }
                blnReturn = true;
            }
			return blnReturn;
		}
		
		/// <summary>
		/// Mirrors TryCreatePrimaryBeam, using the RightBorder settings.
		/// </summary>
		private bool TryCreateSecondaryBeam(Point tStart, Point tEnd, out Beam objBeam, Position.PlaneEnum position = Position.PlaneEnum.MIDDLE)
		{
			bool blnReturn = false;
			objBeam = new Beam(tStart, tEnd);
			objBeam.Name = settings.RightBorderName;
			objBeam.Class = settings.RightBorderClass;
			objBeam.Profile.ProfileString = settings.RightBorderProfile;
			objBeam.Material.MaterialString = settings.SlabMaterial;
			objBeam.PartNumber.Prefix = settings.RightBorderPrefix;
			objBeam.PartNumber.StartNumber = settings.RightBorderStartNum;
			objBeam.AssemblyNumber.Prefix = settings.RightBorderSecondPrefix;
			objBeam.AssemblyNumber.StartNumber = settings.RightBorderSecondStartNum;
			objBeam.Finish = settings.RightBorderFinish;
			objBeam.Position.Rotation = ToRotation(settings.RightBorderRotation);

			if (settings.BorderPosition == 0)
			{
				objBeam.Position.Depth = Position.DepthEnum.FRONT;
			}
			else
			{
				objBeam.Position.Depth = Position.DepthEnum.BEHIND;
			}
			
			objBeam.Position.Plane = position;
			if (Point.AreEqual(tStart, tEnd) == false && objBeam.Insert() == true)
            {
                if (settings.RightBorderComment != string.Empty)
                {
                    objBeam.SetUserProperty(ResourceStrings.LookupString(21521), settings.RightBorderComment);
                    objBeam.Modify();
                }
                blnReturn = true;
            }
			return blnReturn;
		}
		
		/// <summary>
		/// Maps 0 to 3 onto FRONT, TOP, BACK and BELOW. Any other input falls back to FRONT.
		/// </summary>
		private Position.RotationEnum ToRotation(int rotationInput)
		{
			Position.RotationEnum returnRotation = Position.RotationEnum.FRONT;
			switch (rotationInput)
			{
				case 0:
					returnRotation = Position.RotationEnum.FRONT;
					break;
				case 1:
					returnRotation = Position.RotationEnum.TOP;
					break;
				case 2:
					returnRotation = Position.RotationEnum.BACK;
					break;
				case 3:
					returnRotation = Position.RotationEnum.BELOW;
					break;
			}
			return returnRotation;
		}
		
		/// <summary>
		/// Returns true when the point matches the beam's end or start in both X and Y, as judged
		/// by Compare.EQ. Z is ignored.
		/// </summary>
		private bool IsOnEdge(Point zPoint, Point pntBeamStart,Point pntBeamEnd)
		{
			
			if( pelnovel.Compare.EQ(zPoint.X, pntBeamEnd.X) )
			{
				if(pelnovel.Compare.EQ(zPoint.Y, pntBeamEnd.Y))
				{
					return(true);
				}
			}
			if( pelnovel.Compare.EQ(zPoint.X, pntBeamStart.X))
			{
				bool returnStatus = pelnovel.Compare.EQ(zPoint.Y, pntBeamStart.Y);
			   return(returnStatus);
			}
            return false; 
		}
        /// <summary>
        /// Contour points are added in list order with no chamfer. As in the beam method,
        /// SlabBeamPrefix replaces SlabPrefix as the part prefix. The comment user property is
        /// written only after a successful Insert.
        /// </summary>
        private bool TryCreateContourPlate(List<Point> selectedP, out ContourPlate objContourPlate)
        {
            bool blnReturn = false;
            objContourPlate = new ContourPlate();
            objContourPlate.Name = settings.SlabName;
            objContourPlate.Class = settings.SlabClass;
            objContourPlate.Profile.ProfileString = ResourceStrings.LookupString(21737) + settings.SlabProfileThickness;
            objContourPlate.Material.MaterialString = settings.SlabMaterial;
            objContourPlate.PartNumber.Prefix = settings.SlabPrefix;
            objContourPlate.PartNumber.StartNumber = settings.SlabStartNum;
            objContourPlate.AssemblyNumber.Prefix = settings.SlabSecondPrefix;
            objContourPlate.AssemblyNumber.StartNumber = settings.SlabSecondStartNum;
            objContourPlate.Finish = settings.SlabFinish;
            objContourPlate.Position.Depth = Position.DepthEnum.FRONT;
            objContourPlate.PartNumber.Prefix = settings.SlabBeamPrefix;
            for (int index = 0; index < selectedP.Count; index++)
            {
                objContourPlate.AddContourPoint(new ContourPoint(selectedP[index], null));
            }
            if (objContourPlate.Insert() == true)
            {
                if (settings.SlabComment != string.Empty)
                {
                    objContourPlate.SetUserProperty(ResourceStrings.LookupString(21521), settings.SlabComment);
                    objContourPlate.Modify();
                }
                blnReturn = true;
            }
            return blnReturn;
        }
        /// <summary>
        /// Distances are measured in XY only, since both points are rebuilt from X and Y alone. A
        /// list point exactly 2.5 away counts as near. An empty list returns false.
        /// </summary>
        private bool IsNearAnyPoint(List<Point> listDataPoints, Point tPnt)
		{
			bool blnReturn = false;
			double tDist = 2.5;
			
			for (int index = 0; index < listDataPoints.Count; index++)
			{
				if (pelnovel.Compare.LE(Distance.PointToPoint(new Point(tPnt.X, tPnt.Y), new Point(listDataPoints[index].X, listDataPoints[index].Y)), tDist))
				{
					blnReturn = true;
					break;
				}
			}
			return blnReturn;
		}
       
       /// <summary>
		/// delete secondary assembly of plate
		/// </summary>
		/// <param name="tmpPart"></param>
		/// <param name="tmpObj"></param>
        private void RemoveFromAssembly(Part tmpPart, ModelObject tmpObj)
        {
            Assembly asmb = tmpPart.GetAssembly();
            ArrayList mainAL = asmb.GetSecondaries();
            for (int i = 0; i < mainAL.Count; i++)
            {
                Part tPart;
                tPart = mainAL[i] as Part;
                if (tPart.Identifier.ID == tmpObj.Identifier.ID)
                {
                    asmb.Remove(tmpObj);
                    asmb.Modify();
                }
            }
        }
    }
}
