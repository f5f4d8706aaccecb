/*
 * Builds contour plates for the recesses along the lower edge of a part's outline, measured
 * against the part's solid bounding box and, where the wall limits lie further out, against those
 * limits. BuildBrickOutline rotates a copy of the outline so it starts at its far-right, lowest
 * point. It then cuts out a notch at the bottom-right corner, a notch at the bottom-left corner
 * and each recess along the bottom edge, and sends each polygon to CreateContourPlate. The two
 * corner polygons first pass through ApplyJointOffsets, which edits the point objects in the list
 * it receives in place. FindBottomLeftIndex sets where the bottom scan starts, and the two edge
 * checks test an outline against its solid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;

namespace TelbeTec
{
	public partial class ModelPlugin : PluginBase
	{

		#region Memeber functions

		/// <summary>
		/// Expects points to be a closed outline lying at one Y, with X along the wall and Z as
		/// height. The Y of the first point is reused for every corner point the method adds.
		/// </summary>
		private void BuildBrickOutline(ArrayList points, double backThickness, Part part)
		{

			Solid solid = part.GetSolid();
			// The copy holds the same Point objects as the caller's list, so only the order can
			// change independently. Moving a point changes it in both lists.
			ArrayList points2 = new ArrayList(points);

			Point minimumPoint = solid.MinimumPoint;
			Point minimumPoint2 = minimumPoint;
			// This is a separate Point, so widening its X to the wall limit does not touch the
			// solid.
			Point maximumPoint = new Point(solid.MaximumPoint);

			// x and z start at the solid's lower-left values and are only pushed out when the wall
			// limits reach further. If a flag stays false, later assignments of x or z leave the
			// points unchanged.
			double x = solid.MinimumPoint.X;
			double z = solid.MinimumPoint.Z;

			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;

			// Example: a solid whose maximum X is 3000 with a MaximumLength of 3200 gives
			// maximumPoint.X = 3201.
			if (Compare.GT(this.wallLimits.MaximumLength, maximumPoint.X))
			{
				maximumPoint.X = this.wallLimits.MaximumLength + 1.0;
				flag2 = true;
			}
			if (Compare.LT(this.wallLimits.MinimumLenght, x))
			{
				x = this.wallLimits.MinimumLenght - 1.0;
				flag3 = true;
			}
			if (Compare.LT(this.wallLimits.MinimumHeight, z))
			{
				z = this.wallLimits.MinimumHeight - 1.0;
				flag = true;
			}

			int index = -1;
			// Finds the point with the greatest X, starting from the solid's minimum, and takes
			// the lowest Z when X values tie.
			foreach (Point point in points2)
			{
				if (Compare.GT(point.X, minimumPoint2.X))
				{
					CopyPoint(point, ref minimumPoint2);
				}
				else if (Compare.EQ(point.X, minimumPoint2.X) && Compare.LT(point.Z, minimumPoint2.Z))
				{
					CopyPoint(point, ref minimumPoint2);
				}
			}
			 // IndexOf depends on how Point equality is defined. A value of -1 here would skip the
			 // rotation.
			 index = points2.IndexOf(minimumPoint2);

			// Rotates the list left by index places. Example: with 5 points and index 2, the
			// former element 2 becomes element 0 and the order stays cyclic.
			if (index != 0)
			{
                for (int i = 0; i < index; i++)
                {
					points2.Add(points2[0]);
					points2.RemoveAt(0);
				}
			}

			// If the far-right lowest point sits above the solid's bottom, the bottom-right corner
			// is cut away and gets its own plate.
			if (Compare.NE(minimumPoint2.Z, solid.MinimumPoint.Z))
			{
				ArrayList arrayList = new ArrayList();
		
				// Copies the points from the start of the list up to and including the first one
				// on the solid's bottom face. Copying keeps the offsets below away from the
				// outline.
				foreach (Point pp in points2)
				{
					Point point3 = new Point();
					CopyPoint(pp, ref point3);
                    arrayList.Add(point3);
                    
					if (Compare.EQ(pp.Z, solid.MinimumPoint.Z))
					{
                        break;
					}
				}
				// Closes the notch with the solid's bottom-right corner.
				arrayList.Add(new Point(solid.MaximumPoint.X, (points2[0] as Point).Y, solid.MinimumPoint.Z));

				// A configured replacement applies only when its origin, at this Y, is one of the
				// notch points. Every point sharing that X is then moved to the new X.
				if (this.wallLimits.SecondMaximumLengthStruct.Origin != null)
				{
					if (this.wallLimits.SecondMaximumLengthStruct.NewPoint != null)
					{
						Point point2 = new Point(this.wallLimits.SecondMaximumLengthStruct.Origin.X, (points2[0] as Point).Y, this.wallLimits.SecondMaximumLengthStruct.Origin.Z);
						if (arrayList.Contains(point2))
						{
							foreach (Point point3 in arrayList)
							{
								if (Compare.EQ(point3.X, this.wallLimits.SecondMaximumLengthStruct.Origin.X))
								{
									point3.X = this.wallLimits.SecondMaximumLengthStruct.NewPoint.X;
								}
							}
						}
					}
				}

				if (this.wallLimits.SecondMinimumHeightStruct.Origin != null)
				{
					if (this.wallLimits.SecondMinimumHeightStruct.NewPoint != null)
					{
						Point point = new Point(this.wallLimits.SecondMinimumHeightStruct.Origin.X, (points2[0] as Point).Y, this.wallLimits.SecondMinimumHeightStruct.Origin.Z);
						if (arrayList.Contains(point))
						{
							foreach (Point point4 in arrayList)
							{
								if (Compare.EQ(point4.Z, this.wallLimits.SecondMinimumHeightStruct.Origin.Z))
								{
									point4.Z = this.wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
								}
							}
						}
					}
				}

				// Extends the notch's bottom and right edges out to the wall limits widened above.
				if (flag2 || flag)
				{
					foreach (Point point5 in arrayList)
					{
						
						if (Compare.EQ(point5.Z, solid.MinimumPoint.Z))
						{                           
							point5.Z = z;
						}
						
						if (Compare.EQ(point5.X, solid.MaximumPoint.X))
						{                           
							point5.X = maximumPoint.X;
						}
					}
				}

				// This always holds here, because the corner point was just added.
				if (arrayList.Count > 0)
				{
					this.ApplyJointOffsets(arrayList, part);
					this.CreateContourPlate(arrayList, solid);
				}
			}

			Point point6 = new Point(solid.MinimumPoint.X, (points2[0] as Point).Y, solid.MinimumPoint.Z);
			int num2 = -1;
            // When the bottom-left corner of the solid is not an outline point, that corner is cut
            // away and filled with a plate.
            if (!points2.Contains(point6))
			{
				ArrayList arrayList = new ArrayList();
				 num2 = this.FindBottomLeftIndex2(points2, solid);
				// Walks backwards from the index returned by FindBottomLeftIndex2 and stops after
				// the first point on the bottom face. Index 0 is never read.
				for (int i = num2; i > 0; i--)
				{
					Point point2 = points2[i] as Point;
					Point point7 = new Point();
					CopyPoint(point2, ref point7);
					arrayList.Add(point7);
					if (Compare.EQ(point2.Z, solid.MinimumPoint.Z))
					{
						break;
					}
				}
				arrayList.Add(new Point(solid.MinimumPoint.X, (points2[0] as Point).Y, solid.MinimumPoint.Z));
				// Reverses the list in place by appending the elements in reverse and then
				// dropping the originals. Example: [A,B,C] becomes [A,B,C,C,B,A], then [C,B,A].
				if (arrayList.Count > 1)
				{
					int count = arrayList.Count;
					for (int i = arrayList.Count - 1; i >= 0; i--)
					{
						arrayList.Add(arrayList[i]);
					}
					arrayList.RemoveRange(0, count);
				}
				if (this.wallLimits.SecondMinimumLenghtStruct.Origin != null)
				{
					if (this.wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
					{
						Point point = new Point(this.wallLimits.SecondMinimumLenghtStruct.Origin.X, (points2[0] as Point).Y, this.wallLimits.SecondMinimumLenghtStruct.Origin.Z);
						if (arrayList.Contains(point))
						{
							foreach (Point point8 in arrayList)
							{
								if (Compare.EQ(point8.X, this.wallLimits.SecondMinimumLenghtStruct.Origin.X))
								{
									point8.X = this.wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
								}
							}
						}
					}
				}
				if (this.wallLimits.SecondMinimumHeightStruct.Origin != null)
				{
					if (this.wallLimits.SecondMinimumHeightStruct.NewPoint != null)
					{
						Point point = new Point(this.wallLimits.SecondMinimumHeightStruct.Origin.X, (points2[0] as Point).Y, this.wallLimits.SecondMinimumHeightStruct.Origin.Z);
						if (arrayList.Contains(point))
						{
							foreach (Point point9 in arrayList)
							{
								if (Compare.EQ(point9.Z, this.wallLimits.SecondMinimumHeightStruct.Origin.Z))
								{
									point9.Z = this.wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
								}
							}
						}
					}
				}
				// Pushes the bottom and left edges out to the wall limits.
				if (flag3 || flag)
				{
					foreach (Point point10 in arrayList)
					{
						if (Compare.EQ(point10.Z, solid.MinimumPoint.Z))
						{
							point10.Z = z;
						}
						if (Compare.EQ(point10.X, solid.MinimumPoint.X))
						{
							point10.X = x;
						}
					}
				}

				if (arrayList.Count > 0)
				{
					this.ApplyJointOffsets(arrayList, part);
					this.CreateContourPlate(arrayList, solid);
				}
			}

			 // Scans backwards from the bottom start point. Each run of points that leaves the
			 // bottom face and returns to it becomes one recess polygon.
			 num2 = this.FindBottomLeftIndex(points2, solid);
			bool flag4 = false;
			// arrayList2 holds the outline's own Point objects, not copies as in the blocks above,
			// so the Z changes below also alter points2 and the caller's points.
			ArrayList arrayList2 = new ArrayList();
			for (int i2 = num2; i2 > 0; i2--)
			{
				// A bottom-face point whose earlier neighbour is off the bottom opens a recess.
				// Inserting at the front keeps the outline's original order.
				if (Compare.EQ((points2[i2] as Point).Z, solid.MinimumPoint.Z) && Compare.NE((points2[i2 - 1] as Point).Z, solid.MinimumPoint.Z))
				{
					flag4 = true;
					arrayList2.Insert(0, points2[i2]);
				}
				else
				{
					if (Compare.NE((points2[i2] as Point).Z, solid.MinimumPoint.Z))
					{
						arrayList2.Insert(0, points2[i2]);
					}
					else if (Compare.EQ((points2[i2] as Point).Z, solid.MinimumPoint.Z) && flag4)
					{
						arrayList2.Insert(0, points2[i2]);
						flag4 = false;
						if (this.wallLimits.SecondMinimumHeightStruct.Origin != null)
						{
							if (this.wallLimits.SecondMinimumHeightStruct.NewPoint != null)
							{
								Point point2 = new Point(this.wallLimits.SecondMinimumHeightStruct.Origin.X, (points2[0] as Point).Y, this.wallLimits.SecondMinimumHeightStruct.Origin.Z);
								if (arrayList2.Contains(point2))
								{
									foreach (Point point13 in arrayList2)
									{
										if (Compare.EQ(point13.Z, this.wallLimits.SecondMinimumHeightStruct.Origin.Z))
										{
											point13.Z = this.wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
										}
									}
								}
							}
						}
						
						if (flag)
						{
							foreach (Point point14 in arrayList2)
							{
								if (Compare.EQ(point14.Z, solid.MinimumPoint.Z))
								{
									point14.Z = z;
								}
							}
						}
						this.CreateContourPlate(arrayList2, solid);
						// Cleared so the next recess starts empty. These plates do not pass
						// through ApplyJointOffsets.
						arrayList2.Clear();
					}
				}
			}

		}

		/// <summary>
		/// Works only when both an inclined-line offset is set and HasDuplicatePoints is true. It
		/// moves the ends of inclined edges by editing the Point objects in points, so the caller
		/// sees the result.
		/// </summary>
		private void ApplyJointOffsets(ArrayList points, Part baseElement)
		{
			
			bool flag = Compare.ZR(this.structuresData.OutInclinedLine);
			if (flag)
			{
				return;
			}
			if (!this.HasDuplicatePoints)
			{
				return;
			}
			Solid solid = baseElement.GetSolid();
			List<Point> list = new List<Point>();
			// Keeps every point where the edge to the previous or next point (cyclically) changes
			// in both X and Z, that is, each end of a sloped edge.
			for (int i = 0; i < points.Count; i++)
			{
				Point point = points[i - 1 < 0 ? points.Count - 1 : i - 1] as Point;
				Point point2 = points[i] as Point;
				Point point3 = points[(i + 1) % points.Count] as Point;
				if ((Compare.NE(point2.X, point.X) && Compare.NE(point2.Z, point.Z)) || (Compare.NE(point2.X, point3.X) && Compare.NE(point2.Z, point3.Z)))
				{
					list.Add(point2);
				}
			}
			if (list.Count <= 1)
			{
				return;
			}
			// Treats consecutive kept points as the two ends of an inclined edge. point6 comes
			// before the first end and point7 after the second.
			for (int j = 0; j < list.Count - 1; j++)
			{
				Point point4 = list[j];
				Point point5 = list[j + 1];
				Line line = new Line(point4, point5);
				int index = points.IndexOf(point4);
				int index2 = points.IndexOf(point5);
				Point point6 = points[index - 1 < 0 ? points.Count - 1 : index - 1] as Point;
				Point point7 = points[(index2 + 1) % points.Count] as Point;
				if (Compare.NZ(this.structuresData.OutHorMTTop))
				{
					Point point8 = null;
					Point point9 = null;
					Point point10 = null;
					// Handles a sloped edge that starts below the top face and has top-face points
					// on both sides. Which points move depends on whether the vertical side lies
					// before the edge or after it.
					if ((Compare.NE(point4.Z, solid.MaximumPoint.Z) && Compare.EQ(point6.Z, solid.MaximumPoint.Z) && Compare.EQ(point7.Z, solid.MaximumPoint.Z)))
					{
						if (Compare.EQ(point4.X, point6.X))
						{
							point8 = point5;
							point9 = point6;
							point10 = point4;
						}
						else
						{
							if (Compare.EQ(point4.X, point5.X))
							{
								point8 = point6;
								point9 = point4;
								point10 = point5;
							}
						}

					}
					else
					{
						if (Compare.EQ(point4.Z, solid.MaximumPoint.Z))
						{
							point8 = point4;
							point9 = point6;
							point10 = point5;
						}
					}
					if (point8 != null && point9 != null && point10 != null)
					{
						// Lowers the chosen points from the top face by OutHorMTTop, then shifts
						// point8 sideways so the slope keeps its angle.
						Line line2 = new Line(point8, new Point(point8.X, point8.Y, point8.Z - this.structuresData.OutHorMTTop));
						point8.Z -= this.structuresData.OutHorMTTop;
						if (Compare.EQ(point10.Z, solid.MaximumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTTop))
						{
							point10.Z -= this.structuresData.OutHorMTTop;
						}
						if (Compare.EQ(point9.Z, solid.MaximumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTTop))
						{
							point9.Z -= this.structuresData.OutHorMTTop;
						}
						if (Compare.EQ(point7.Z, solid.MaximumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTTop))
						{
							point7.Z -= this.structuresData.OutHorMTTop;
						}
						double angleBetween = line.Direction.GetAngleBetween(line2.Direction);
						double num = 1.5707963267948966 - angleBetween;
						// π/2 minus the angle, passed to tan, gives OutHorMTTop × tan(angle
						// between the edge and the vertical). Example: an edge at 45° from
						// vertical with OutHorMTTop = 20 gives a shift of 20.
						double num2 = this.structuresData.OutHorMTTop / Math.Tan(num);
						point8.X += num2;
					}
				}
				if (Compare.NZ(this.structuresData.OutHorMTBottom))
				{
					Point point11 = null;
					Point point12 = null;
					Point point13 = null;
					// Mirrors the top case at the bottom face, raising points by OutHorMTBottom
					// and shifting point11 the other way.
					if ((Compare.NE(point4.Z, solid.MinimumPoint.Z) && Compare.EQ(point6.Z, solid.MinimumPoint.Z) && Compare.EQ(point7.Z, solid.MinimumPoint.Z)))
					{
						if (Compare.EQ(point4.X, point6.X))
						{
							point11 = point5;
							point12 = point6;
							point13 = point4;
						}
						else
						{
							if (Compare.EQ(point4.X, point5.X))
							{
								point11 = point6;
								point12 = point4;
								point13 = point5;
							}
						}
					}
					else
					{
						if (Compare.EQ(point4.Z, solid.MinimumPoint.Z))
						{
							point11 = point4;
							point12 = point6;
							point13 = point5;
						}
					}
					if (point11 != null && point12 != null && point13 != null)
					{
						Line line3 = new Line(point11, new Point(point11.X, point11.Y, point11.Z + this.structuresData.OutHorMTBottom));
						point11.Z += this.structuresData.OutHorMTBottom;
						if (Compare.EQ(point13.Z, solid.MinimumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTBottom))
						{
							point13.Z += this.structuresData.OutHorMTBottom;
						}
						if (Compare.EQ(point12.Z, solid.MinimumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTBottom))
						{
							point12.Z += this.structuresData.OutHorMTBottom;
						}
						if (Compare.EQ(point7.Z, solid.MinimumPoint.Z) && Compare.NZ(this.structuresData.OutHorMTBottom))
						{
							point7.Z += this.structuresData.OutHorMTBottom;
						}
						double angleBetween = line.Direction.GetAngleBetween(line3.Direction);
						double num = 1.5707963267948966 - angleBetween;
						double num2 = this.structuresData.OutHorMTBottom / Math.Tan(num);
						point11.X -= num2;
					}
				}
				Line line5 = new Line(point4, point5);
				Line line6 = new Line(point5, point7);
				Line line7 = new Line(point4, point6);
				Vector direction = line5.Direction;
				// The Y axis crossed with the edge direction gives a vector in the XZ plane at
				// right angles to the edge. This becomes the X axis of the coordinate system that
				// is active while the two ends are shifted by OutInclinedLine.
				Vector direction2 = new Vector(0.0, 1000.0, 0.0).Cross(direction);
				CoordinateSystem cs = new CoordinateSystem
				{
					Origin = point4,
					AxisX = direction2,
					AxisY = direction
				};
				SetPlane setPlane = new SetPlane(this.model);
				setPlane.AddPoints(new Point[]
				{
					point4
				});
				setPlane.AddPoints(new Point[]
				{
					point5
				});
				setPlane.Begin(cs);
				point4.X += this.structuresData.OutInclinedLine;
				point5.X += this.structuresData.OutInclinedLine;
				setPlane.End();
				Line line8 = new Line(point4, point5);
				// Intersects the shifted edge with the lines towards the neighbouring points.
				// Where a result is returned, the end is placed on it, keeping its own Y.
				LineSegment lineSegment = Intersection.LineToLine(line8, line7);
				LineSegment lineSegment2 = Intersection.LineToLine(line8, line6);
				if (lineSegment != null)
				{
					point4.X = lineSegment.Point1.X;
					point4.Z = lineSegment.Point1.Z;
				}
				if (lineSegment2 != null)
				{
					point5.X = lineSegment2.Point1.X;
					point5.Z = lineSegment2.Point1.Z;
				}
				if (Compare.NZ(this.structuresData.OutVerMALeft))
				{
					Point point14 = null;
					Point point15 = null;
					Point point16 = null;
					point14 = point4;
					point15 = point6;
					point16 = point5;
					if (point14 != null && point15 != null && point16 != null)
					{
						// For an edge falling to the right, raises the lower end by OutVerMALeft ×
						// tan(edge angle to +X). Example: from (0, 100) to (100, 0) with an offset
						// of 10, the angle is 45°, so the lower end's Z becomes 10.
						if (Compare.GT(point14.Z, point16.Z) && Compare.LE(point14.X, point16.X))
						{
							int num3 = 1;
							Point point17 = new Point(point16.X - this.structuresData.OutVerMALeft, point16.Y, point16.Z);
							line = new Line(point14, point16);
							Line line10 = new Line(point17, point16);
							double angleBetween2 = line.Direction.GetAngleBetween(line10.Direction);
							double num4 = this.structuresData.OutVerMALeft * Math.Tan(angleBetween2);
							point5.Z += num4 * (double)num3;
						}
						// For an edge falling to the left, lowers the upper end by the same kind
						// of amount. When the X values are equal, this branch and the one above
						// both run.
						if (Compare.GT(point14.Z, point16.Z) && Compare.GE(point14.X, point16.X))
						{
							int num5 = -1;
							Point point18 = new Point(point14.X - this.structuresData.OutVerMALeft, point14.Y, point14.Z);
							line = new Line(point16, point14);
							Line line11 = new Line(point18, point14);
							double angleBetween2 = line.Direction.GetAngleBetween(line11.Direction);
							double num6 = this.structuresData.OutVerMALeft * Math.Tan(angleBetween2);
							point14.Z += num6 * (double)num5;
						}
					}
				}
				if (Compare.NZ(this.structuresData.OutVerMARight))
				{
					Point point19 = null;
					Point point20 = null;
					Point point21 = null;
					point19 = point4;
					point20 = point6;
					point21 = point5;
					if (point19 != null && point20 != null && point21 != null)
					{
						int num7 = 1;
						// For an edge rising to the left, measured against −X, the amount scaled
						// by OutVerMARight lowers the upper end.
						if (Compare.LT(point19.Z, point21.Z) && Compare.GE(point19.X, point21.X))
						{
							num7 = -1;
							Point point23 = new Point(point21.X + this.structuresData.OutVerMARight, point21.Y, point21.Z);
							line = new Line(point19, point21);
							Line line14 = new Line(point23, point21);
							double angleBetween3 = line.Direction.GetAngleBetween(line14.Direction);
							double num8 = this.structuresData.OutVerMARight * Math.Tan(angleBetween3);
							point5.Z += num8 * (double)num7;
						}
						// For an edge rising to the right, the amount scaled by OutVerMARight
						// raises the lower end.
						if (Compare.LT(point19.Z, point21.Z) && Compare.LE(point19.X, point21.X))
						{
							num7 = 1;
							Point point24 = new Point(point21.X + this.structuresData.OutVerMARight, point21.Y, point21.Z);
							line = new Line(point21, point19);
							Line line15 = new Line(point24, point21);
							double angleBetween4 = line.Direction.GetAngleBetween(line15.Direction);
							double num9 = this.structuresData.OutVerMARight * Math.Tan(angleBetween4);
							point19.Z += num9 * (double)num7;
						}
					}
				}
			}
		}

		/// <summary>
		/// Picks the lowest point, and among points at that height the one with the least X whose
		/// next point (cyclically) is at the same height, so a horizontal bottom segment starts
		/// there. Returns -1 if the result is not found in the list.
		/// </summary>
		private int FindBottomLeftIndex(ArrayList points, Solid solid)
		{
			Point point = solid.MaximumPoint;
			int result = -1;
			foreach (Point pp in points)
			{
				if (Compare.LT(pp.Z, point.Z))
				{
					CopyPoint(pp, ref point);
				}
				else
				{
					if (Compare.EQ(pp.Z, point.Z) && Compare.LT(pp.X, point.X) && Compare.EQ(pp.Z, (points[(points.IndexOf(pp) + 1 + points.Count) % points.Count] as Point).Z))
					{
						CopyPoint(pp, ref point);
					}
				}
			}
			result = points.IndexOf(point);
			return result;
		}

		internal bool IsLeftEdgeValid(ArrayList points, Solid solid)
		{
			// Tracks two points with the greatest X: the highest one and the lowest one. Each
			// starts at a corner of the solid on the left face.
			Point minimumPoint = new Point(solid.MinimumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z);
			Point point = new Point(solid.MinimumPoint.X, (points[0] as Point).Y, solid.MinimumPoint.Z);
			foreach (Point pp in points)
			{
				if (Compare.GT(pp.X, minimumPoint.X))
				{
					CopyPoint(pp, ref minimumPoint);
				}
				else if (Compare.EQ(pp.X, minimumPoint.X) && Compare.GT(pp.Z, minimumPoint.Z))
				{
					CopyPoint(pp, ref minimumPoint);
				}
				
				if (Compare.GT(pp.X, point.X))
				{
					CopyPoint(pp, ref point);
				}
				else if (Compare.EQ(pp.X, point.X) && Compare.LT(pp.Z, point.Z))
				{
					CopyPoint(pp, ref point);
				}
			}
			// If no outline point equals a tracked point, the check fails.
			if (!points.Contains(minimumPoint) || !points.Contains(point))
			{
				return false;
			}
			// Fails when the solid reports more than two intersection points along the line
			// between the two tracked points.
			ArrayList arrayList = solid.Intersect(point, minimumPoint);
			if (arrayList.Count > 2)
			{
				return false;
			}
			return true;
		}

		internal bool IsRightEdgeValid(ArrayList points, Solid solid)
		{
			// Mirrors the check above. Starting from the solid's right face, it tracks the highest
			// and lowest points that have the least X.
			Point point = new Point(solid.MaximumPoint.X, (points[0] as Point).Y, solid.MaximumPoint.Z);
			Point point2 = new Point(solid.MaximumPoint.X, (points[0] as Point).Y, solid.MinimumPoint.Z);
			foreach (Point pp in points)
			{
				if (Compare.LT(pp.X, point.X))
				{
					CopyPoint(pp, ref point);
				}
				else
				{
					if (Compare.EQ(pp.X, point.X) && Compare.GT(pp.Z, point.Z))
					{
						CopyPoint(pp, ref point);
					}
				}
				if (Compare.LT(pp.X, point2.X))
				{
					CopyPoint(pp, ref point2);
				}
				else if (Compare.EQ(pp.X, point2.X) && Compare.LT(pp.Z, point2.Z))
				{
					CopyPoint(pp, ref point2);
				}
			}
			if (!points.Contains(point) || !points.Contains(point2))
			{
				return false;
			}
			ArrayList arrayList = solid.Intersect(point2, point);
			if (arrayList.Count > 2)
			{
				return false;
			}
			return true;
		}

		#endregion
	}
}
