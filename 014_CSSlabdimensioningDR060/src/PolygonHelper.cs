/*
 * Computes a part's cross-section outline by cutting its high-accuracy solid with planes and
 * merging the cut polygons. BuildPartPolygon drives the flow. It cuts planes of constant X through
 * vertices found on a constant-Y section, flattens those cuts to X = 0 and unions them into one
 * outline. GetSliceLevels reads two Y levels from that outline, and BuildSlicePolygon cuts the
 * solid at those levels. Every polygon is cleaned of duplicate and near-straight vertices and
 * rotated to start near its bounding-box minimum corner. The remaining members are vector and
 * angle tests plus drawing helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using Tekla.Structures.Solid;
using pelnovel;
using Solid = Tekla.Structures.Model.Solid;
using LS = Tekla.Structures.Geometry3d.LineSegment;
using Point = Tekla.Structures.Geometry3d.Point;
using View = Tekla.Structures.Drawing.View;
using Part = Tekla.Structures.Model.Part;
using Polygon = Tekla.Structures.Model.Polygon;

internal static class PolygonHelper
{
	/// <summary>
	/// Returns null when the section outline has fewer than three points, because slicing needs its
	/// Z extent. The face points are read once and reused by both cutting stages. A non-null result
	/// is drawn as temporary model graphics; CommitChanges runs even when nothing was drawn.
	/// </summary>
	public static Polygon BuildPartPolygon(Part part, Tekla.Structures.Model.Model mod, View view)
	{
		Polygon result = null;
		List<List<Point>> intersectpts = Intersect.GetPartFacesPoints(part, Solid.SolidCreationTypeEnum.HIGH_ACCURACY);

		Polygon outl1 = BuildSectionPolygon(part, mod, intersectpts);

		if (outl1 != null && outl1.Points.Count > 2)
		{
			double val2;
			double val1 = GetSliceLevels(outl1, out val2);
			result = BuildSlicePolygon(part, mod, val1, val2, intersectpts);
		}

		DrawPolygonOutline(result, new Tekla.Structures.Model.UI.Color(1, 0, 1));
		mod.CommitChanges();

		return result;
	}

	/// <summary>
	/// Cuts one plane of constant X through each candidate point and unions the resulting sections.
	/// Points whose X values floor to the same integer share a single cut, so 500.3 and 500.8
	/// produce one plane. The result starts at the vertex nearest the minimum corner and has
	/// near-straight vertices removed.
	/// </summary>
	public static Polygon BuildSectionPolygon(Part imtarget, Tekla.Structures.Model.Model mod, List<List<Point>> pointsFace)
	{
		Polygon res = new Polygon();
		ArrayList result = new ArrayList();
		List<double> yCoord = new List<double>();
		List<Polygon> polyL = new List<Polygon>();

		Point p0 = new Point(0, 0, 0);
		Point p1 = new Point(0, 1000, 0);
		Point p2 = new Point(0, 0, 1000);
		Intersect.PlaneSolidIntersect psi = new Intersect.PlaneSolidIntersect(mod);

		List<Point> facesPointsL = GetSectionPoints(imtarget, mod);

		for (int i = 0; i < facesPointsL.Count; i++)
		{
			if (!yCoord.Contains(Math.Floor(facesPointsL[i].X)))
			{
				p0 = facesPointsL[i];

				p1.X = p0.X;
				p2.X = p0.X;
				// p0, p1 and p2 share the same X, so the cutting plane is X = p0.X. Only the first
				// contour of the first returned entry is kept.
				result = psi.PlaneIntersectPolygonsWithHoles(pointsFace, p0, p1, p2);

				if (result.Count > 0)
				{
					Polygon poly = ToPolygon((result[0] as ArrayList)[0] as ArrayList);
					RemoveDuplicatePoints(ref poly);
					if (poly.Points.Count > 2)
					{
						polyL.Add(poly);
					}
				}
				yCoord.Add(Math.Floor(p0.X));
			}
		}
		// Setting every X to 0 puts all sections in one plane, so the equality test and the unions
		// compare only Y and Z.
		ResetX(ref polyL);
		RemoveDuplicatePolygons(ref polyL);

		// Sorting ascending and then reversing leaves the section with the most points first, and
		// it seeds the union.
		polyL.Sort(ComparePointCount);
		polyL.Reverse();

		PolygonOperation po3 = new PolygonOperation();
		SetPlane sp2 = new SetPlane(mod);
		for (int i = 0; i < polyL.Count; i++)
		{
			sp2.AddPolygons(new Polygon[] { polyL[i] });
		}
		if (polyL.Count > 0)
		{
			// Begin receives the origin and the global Y and Z axes, matching the X = 0 plane the
			// sections were flattened into.
			sp2.Begin(new Point(0, 0, 0), new Vector(0, 1, 0), new Vector(0, 0, 1));
			res = polyL[0];

			bool flagOne = false;
			for (int i = 1; i < polyL.Count; i++)
			{
				// Sections that lie wholly inside the current outline are skipped. A union result
				// is kept only if its contour has at least as many points as the current outline,
				// so the outline never shrinks in vertex count.
				if (polyL[i].Points.Count > 2 && !AreAllPointsInside(res, polyL[i].Points))
				{
					List<PolygonOperation.PolygonWithHoles> result1 = po3.PolygonOperations(res, polyL[i], PolygonOperation.PolygonOperationsEnum.UNION);
					if (result1.Count > 0)
					{
						if (result1[0].contourPolygon.Points.Count >= res.Points.Count)
						{
							res = new Polygon();
							res = result1[0].contourPolygon;
							flagOne = true;
						}
					}
				}
			}
			if (flagOne)
			{
				sp2.AddPolygons(new Polygon[] { res });
			}
			RemoveDuplicatePoints(ref res);
			int range = 0;
			FindClosestPointInPlane(res, ref range);
			ReorderFromIndexXY(ref res, range);
			sp2.End();
			RemoveCollinearPoints(ref res);
		}

		return res;
	}

	/// <summary>
	/// The three points share Y = the solid's minimum Y, so this is a cut in the X-Z plane at the
	/// part's lowest Y. An empty polygon is returned when the cut yields nothing.
	/// </summary>
	public static Polygon BuildMidPlanePolygon(Part d, Tekla.Structures.Model.Model mod)
	{
		Polygon res = new Polygon();
		ArrayList result = new ArrayList();
		Point sp0 = d.GetSolid(Solid.SolidCreationTypeEnum.HIGH_ACCURACY).MinimumPoint;
		Point p1 = new Point(1000, 0, 0);
		Point p2 = new Point(0, 0, 1000);
		p1.Y = sp0.Y;
		p2.Y = sp0.Y;

		Intersect.PlaneSolidIntersect psi = new Intersect.PlaneSolidIntersect(mod);
		result = psi.PlaneIntersectPolygonsWithHoles(d, sp0, p1, p2, Solid.SolidCreationTypeEnum.HIGH_ACCURACY);

		if (result.Count > 0)
		{
			res = ToPolygon((result[0] as ArrayList)[0] as ArrayList);
			RemoveDuplicatePoints(ref res);
			int index = 0;
			FindClosestPoint(res, ref index);
			ReorderFromIndexXZ(ref res, index);
			RemoveCollinearPoints(ref res);
		}

		return res;
	}

	/// <summary>
	/// Cuts the solid at Y = val1. When val1 and val2 differ and that cut has at most four points,
	/// a second cut at Y = val2 is unioned with the first. Returns null when the first cut is
	/// empty.
	/// </summary>
	public static Polygon BuildSlicePolygon(Part imtarget, Tekla.Structures.Model.Model mod, double val1, double val2, List<List<Point>> pointsFace)
	{
		Polygon result = null;
		Polygon polygon2 = null;
		// Select re-reads the part from the model before its solid is queried.
		imtarget.Select();

		Point p1 = new Point(1000, 0, 0);
		Point p2 = new Point(0, 0, 1000);
		Solid solid = imtarget.GetSolid(Solid.SolidCreationTypeEnum.HIGH_ACCURACY);
		ArrayList getArray = new ArrayList();
		Point p0 = new Point(solid.MinimumPoint);
		p0.Y = val1;
		p1.Y = val1;
		p2.Y = val1;
		Intersect.PlaneSolidIntersect psi = new Intersect.PlaneSolidIntersect(mod);

		getArray = psi.PlaneIntersectPolygonsWithHoles(pointsFace, p0, p1, p2);

		if (getArray.Count > 0)
		{
			Polygon polygon = ToPolygon((getArray[0] as ArrayList)[0] as ArrayList);
			RemoveCollinearPoints(ref polygon);
			int index2 = 0;

			// Both cuts are moved to Y = 0 so the union treats them as coplanar. If no contour is
			// taken, the polygon keeps Y = val1.
			if (Compare.NE(val1, val2) && polygon.Points.Count <= 4)
			{
				SetY(ref polygon, 0);
				p0.Y = val2;
				p1.Y = val2;
				p2.Y = val2;

				ArrayList getArray2 = psi.PlaneIntersectPolygonsWithHoles(pointsFace, p0, p1, p2);

				if (getArray2.Count > 0)
				{
					polygon2 = ToPolygon((getArray2[0] as ArrayList)[0] as ArrayList);
					RemoveCollinearPoints(ref polygon2);
					SetY(ref polygon2, 0);
					getArray = getArray2;
				}
				else
				{
					// With no second cut, the first polygon is unioned with itself.
					polygon2 = polygon;
				}

				PolygonOperation po3 = new PolygonOperation();
				if (polygon2.Points.Count > 2)
				{
					List<PolygonOperation.PolygonWithHoles> result1 = po3.PolygonOperations(polygon2, polygon, PolygonOperation.PolygonOperationsEnum.UNION);
					if (result1.Count > 0)
					{
						// A union contour replaces polygon2 only if it has at least three points;
						// otherwise the flattened second cut is used unchanged.
						if (result1[0].contourPolygon.Points.Count >= 3)
						{
							polygon2 = new Polygon();
							polygon2 = result1[0].contourPolygon;
						}
					}
				}
				polygon = polygon2;
				RemoveCollinearPoints(ref polygon);
			}

			FindClosestPoint(polygon, ref index2);
			ReorderFromIndexXZ(ref polygon, index2);
			result = polygon;
		}

		return result;
	}

	/// <summary>
	/// Records the Y of the lowest-Z and highest-Z vertices; ties keep the earlier vertex. It casts
	/// a vertical segment of twice the height upward from the lowest vertex and downward from the
	/// highest one. The level whose segment meets the outline farther away is returned, and the
	/// other goes to other. Example: Z spans 0 to 200, so the upward segment runs from Z 0 to Z
	/// 400.
	/// </summary>
	private static double GetSliceLevels(Polygon poly, out double other)
	{
		double min = (poly.Points[0] as Point).Y;
		double max = min;
		double mini = (poly.Points[0] as Point).Z;
		double maxi = mini;
		double cord = (poly.Points[0] as Point).X;
		other = min;
		for (int i = 1; i < poly.Points.Count; i++)
		{
			Point Tmp = poly.Points[i] as Point;
			if (Compare.LT(Tmp.Z * 1, mini * 1))
			{
				mini = Tmp.Z;
				min = Tmp.Y;
			}

			if (Compare.GT(Tmp.Z * 1, maxi * 1))
			{
				maxi = Tmp.Z;
				max = Tmp.Y;
			}
		}
		// Both points have X = Y = 0, so height equals maxi minus mini.
		double height = Distance.PointToPoint(new Point(0, 0, mini), new Point(0, 0, maxi));
		if (Compare.GT(GetMinDistanceToPolygon(new LS(new Point(cord, min, mini), new Point(cord, min, mini + height * 2)), poly),
		               GetMinDistanceToPolygon(new LS(new Point(cord, max, maxi), new Point(cord, max, maxi - 2 * height)), poly)))
		{
			other = max;
			return min;
		}
		else
		{
			other = min;
			return max;
		}
	}

	/// <summary>
	/// Each point is replaced by a copy, so the sections' original Point objects keep their X.
	/// </summary>
	private static void ResetX(ref List<Polygon> polyys)
	{
		for (int i = 0; i < polyys.Count; i++)
		{
			Polygon tmp = polyys[i];
			for (int j = 0; j < tmp.Points.Count; j++)
			{
				Point p0 = new Point(tmp.Points[j] as Point);
				p0.X = 0;
				tmp.Points[j] = p0;
			}
			polyys[i] = tmp;
		}
	}

	/// <summary>
	/// Copies each point with the given Y and stores the copy back into the polygon.
	/// </summary>
	private static void SetY(ref Polygon poly, double y)
	{
		for (int j = 0; j < poly.Points.Count; j++)
		{
			Point p0 = new Point(poly.Points[j] as Point);
			p0.Y = y;
			poly.Points[j] = p0;
		}
	}

	/// <summary>
	/// Serves as the fallback source of cut positions. It walks every face, loop and vertex of the
	/// normal solid and keeps the first vertex for each floored X. For example, X values 10.2 and
	/// 10.9 keep only the first one met.
	/// </summary>
	private static List<Point> GetFaceVertexPoints(Part part)
	{
		List<Point> inOldPoints = new List<Point>();
		Solid sol = part.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
		ArrayList Narr = new ArrayList();
		List<double> Xcord = new List<double>();

		FaceEnumerator faceEnum = sol.GetFaceEnumerator();

		while (faceEnum.MoveNext())
		{
			Face face = faceEnum.Current;
			if (face == null)
			{
				continue;
			}

			int index = Narr.Add(face.Normal);

			LoopEnumerator loopEnum = face.GetLoopEnumerator();
			while (loopEnum.MoveNext())
			{
				Loop loop = loopEnum.Current;
				if (loop == null)
				{
					continue;
				}
				VertexEnumerator vertEnum = loop.GetVertexEnumerator();
				while (vertEnum.MoveNext())
				{
					Point point = vertEnum.Current;

					if (point != null && !Xcord.Contains(Math.Floor(point.X)))
					{
						inOldPoints.Add(point);
						Xcord.Add(Math.Floor(point.X));
					}
				}
			}
		}
		return inOldPoints;
	}

	/// <summary>
	/// Takes the vertices at the lowest and highest Z of the constant-Y section, keeping one per
	/// floored X. If none are found, it falls back to the solid's face vertices.
	/// </summary>
	private static List<Point> GetSectionPoints(Part d, Tekla.Structures.Model.Model mod)
	{
		List<Point> res = new List<Point>();
		d.GetSolid();
		List<double> Xcord = new List<double>();
		double minZ = 2147483647;
		double maxZ = -2147483648;

		Polygon section = BuildMidPlanePolygon(d, mod);

		if (section.Points.Count > 0)
		{
			for (int i = 0; i < section.Points.Count; i++)
			{
				Point p = section.Points[i] as Point;
				// Because of the else-if, a point that lowers minZ is not also tested against maxZ
				// in the same pass.
				if (Compare.LT(p.Z, minZ))
				{
					minZ = p.Z;
				}
				else if (Compare.GT(p.Z, maxZ))
				{
					maxZ = p.Z;
				}
			}

			for (int i = 0; i < section.Points.Count; i++)
			{
				Point p = section.Points[i] as Point;
				if (Compare.EQ(p.Z, minZ) || Compare.EQ(p.Z, maxZ))
				{
					if (!Xcord.Contains(Math.Floor(p.X)))
					{
						res.Add(p);
						Xcord.Add(Math.Floor(p.X));
					}
				}
			}
		}

		if (res.Count == 0)
		{
			res = GetFaceVertexPoints(d);
		}
		return res;
	}

	/// <summary>
	/// Copies the entries into a new model polygon in their original order. Entries that are not
	/// Points become null.
	/// </summary>
	private static Polygon ToPolygon(ArrayList vertices)
	{
		Polygon res = new Polygon();
		for (int i = 0; i < vertices.Count; i++)
		{
			Point vertex = vertices[i] as Point;
			res.Points.Add(vertex);
		}
		return res;
	}

	/// <summary>
	/// Keeps the first of any polygons that match point by point in order. The j-- makes the
	/// shifted next entry get checked after a removal.
	/// </summary>
	private static void RemoveDuplicatePolygons(ref List<Polygon> polys)
	{
		for (int i = 0; i < polys.Count - 1; i++)
		{
			for (int j = i + 1; j < polys.Count; j++)
			{
				if (ArePolygonsEqual(polys[i], polys[j]))
				{
					polys.Remove(polys[j]);
					j--;
				}
			}
		}
	}

	/// <summary>
	/// The first pass drops a point when it matches its successor, so runs of repeats collapse to
	/// the last one. The second pass compares each point with the one two places ahead, wrapping
	/// around, and removes an out-and-back spike. Example: [A,B,A,C] at i = 0 compares A with A and
	/// becomes [A,C].
	/// </summary>
	private static void RemoveDuplicatePoints(ref Polygon poly)
	{
		for (int i = 1; i < poly.Points.Count; i++)
		{
			if (Geo.CompareTwoPoints3D(poly.Points[i] as Point, poly.Points[i - 1] as Point))
			{
				poly.Points.RemoveAt(i - 1);
				i--;
			}
		}

		if (poly.Points.Count > 2)
		{
			int next = 1;
			for (int i = 0; i < poly.Points.Count; i++)
			{
				next++;
				if (next > poly.Points.Count - 1)
				{
					next = 0;
				}
				if (Geo.CompareTwoPoints3D(poly.Points[i] as Point, poly.Points[next] as Point) && poly.Points.Count > 1)
				{
					poly.Points.RemoveAt(next);
					if (i < poly.Points.Count - 1)
					{
						poly.Points.RemoveAt(i + 1);
					}
					else
					{
						poly.Points.RemoveAt(0);
					}
				}
			}
		}
	}

	/// <summary>
	/// Points within 0.25 of their predecessor are dropped first. Polygons with three or fewer
	/// points are then returned unchanged. Otherwise only vertices whose angle is more than 1.5
	/// degrees from both 0 and 180 are kept, in their original order. Example: three points on a
	/// straight line give 180, so the middle point goes.
	/// </summary>
	private static void RemoveCollinearPoints(ref Polygon poly)
	{
		Polygon result = new Polygon();
		for (int i = 1; i < poly.Points.Count; i++)
		{
			if (Geo.CompareTwoPoints3D(poly.Points[i] as Point, poly.Points[i - 1] as Point) ||
			    Compare.LE(Distance.PointToPoint(poly.Points[i] as Point, poly.Points[i - 1] as Point), 0.25))
			{
				poly.Points.RemoveAt(i - 1);
				i--;
			}
		}

		if (poly.Points.Count <= 3)
		{
			return;
		}

		double angle = GetVertexAngle(poly.Points[poly.Points.Count - 1] as Point, poly.Points[0] as Point, poly.Points[1] as Point);
		if (!IsWithinTolerance(angle, 180, 1.5) && !IsWithinTolerance(angle, 0, 1.5))
		{
			result.Points.Add(poly.Points[0] as Point);
		}
		for (int i = 2; i < poly.Points.Count; i++)
		{
			angle = GetVertexAngle(poly.Points[i - 2] as Point, poly.Points[i - 1] as Point, poly.Points[i] as Point);
			if (!IsWithinTolerance(angle, 180, 1.5) && !IsWithinTolerance(angle, 0, 1.5))
			{
				result.Points.Add(poly.Points[i - 1] as Point);
			}
		}
		angle = GetVertexAngle(poly.Points[poly.Points.Count - 2] as Point, poly.Points[poly.Points.Count - 1] as Point, poly.Points[0] as Point);
		if (!IsWithinTolerance(angle, 180, 1.5) && !IsWithinTolerance(angle, 0, 1.5))
		{
			result.Points.Add(poly.Points[poly.Points.Count - 1] as Point);
		}
		poly = result;
	}

	/// <summary>
	/// Orders polygons by ascending point count.
	/// </summary>
	private static int ComparePointCount(Polygon first, Polygon second)
	{
		if (first.Points.Count == second.Points.Count)
			return 0;
		if (first.Points.Count > second.Points.Count)
			return 1;
		return -1;
	}

	/// <summary>
	/// Polygons are equal only if they have the same length and match at every index. The same ring
	/// started at a different vertex counts as different.
	/// </summary>
	private static bool ArePolygonsEqual(Polygon first, Polygon second)
	{
		if (Compare.NE(first.Points.Count, second.Points.Count))
			return false;

		for (int i = 0; i < first.Points.Count; i++)
		{
			if (!Geo.CompareTwoPoints3D(first.Points[i] as Point, second.Points[i] as Point))
				return false;
		}
		return true;
	}

	public static bool AreVectorsEqual(Vector first, Vector second)
	{
		return Compare.EQ(first.X, second.X) && Compare.EQ(first.Y, second.Y) && Compare.EQ(first.Z, second.Z);
	}

	/// <summary>
	/// GetAngleBetween gives an unsigned angle. When the cross product of the two directions has a
	/// positive X, the angle becomes 360 minus it, so a 90-degree turn can read 270. For vectors in
	/// an X-Z plane the cross product has no X part, so the angle stays between 0 and 180.
	/// </summary>
	public static double GetAngleBetweenVectors(Vector first, Vector second)
	{
		double angle = AngleConversion.RadiansToDegrees(first.GetAngleBetween(second));
		if (Compare.GT(first.GetNormal().Cross(second.GetNormal()).GetNormal().X, 0))
		{
			angle = 360 - angle;
		}
		return angle;
	}

	/// <summary>
	/// Measures the angle at vertex between the directions toward its two neighbours, using the
	/// same sign rule as GetAngleBetweenVectors.
	/// </summary>
	public static double GetVertexAngle(Point previous, Point vertex, Point next)
	{
		Vector toPrevious = new Vector(previous - vertex);
		Vector toNext = new Vector(next - vertex);
		toPrevious.Normalize();
		toNext.Normalize();
		return GetAngleBetweenVectors(toPrevious, toNext);
	}

	/// <summary>
	/// The passed vectors are rescaled to length 100. Angles above 180 are folded back by 180, and
	/// anything strictly between 45 and 135 counts as not parallel. Example: 170 gives true, while
	/// 300 folds to 120 and gives false.
	/// </summary>
	public static bool AreVectorsParallel(Vector first, Vector second)
	{
		first.Normalize(100);
		second.Normalize(100);
		double angle = GetAngleBetweenVectors(first, second);
		if (Compare.GT(angle, 180))
		{
			angle -= 180;
		}
		bool parallel = true;
		if (Compare.GT(angle, 45) && Compare.LT(angle, 135))
		{
			parallel = false;
		}
		return parallel;
	}

	/// <summary>
	/// Both bounds are inclusive, so a value exactly tolerance away still passes.
	/// </summary>
	public static bool IsWithinTolerance(double value, double target, double tolerance)
	{
		return Compare.LE(value, target + tolerance) && Compare.GE(value, target - tolerance);
	}

	/// <summary>
	/// Each coordinate must be within 1 of the other point's.
	/// </summary>
	public static bool ArePointsEqual(Point first, Point second)
	{
		return IsWithinTolerance(first.X, second.X, 1) && IsWithinTolerance(first.Y, second.Y, 1) && IsWithinTolerance(first.Z, second.Z, 1);
	}

	/// <summary>
	/// Stops at the first point that is not inside. An empty list returns true.
	/// </summary>
	public static bool AreAllPointsInside(Polygon polygon, ArrayList points)
	{
		for (int i = 0; i < points.Count; i++)
		{
			if (!Geo.IsPointInsidePolygon2D(polygon, points[i] as Point, true))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Despite the name, this returns the largest distance from the segment's first point to an
	/// intersection with any edge, including the closing edge. It returns 0 when no edge is hit.
	/// </summary>
	public static double GetMinDistanceToPolygon(LS segment, Polygon polygon)
	{
		List<Point> intersections = new List<Point>();
		LS edge = new LS();
		double distance = 0;

		for (int i = 1; i <= polygon.Points.Count; i++)
		{
			if (i < polygon.Points.Count)
				edge = new LS(polygon.Points[i - 1] as Point, polygon.Points[i] as Point);
			else
				edge = new LS(polygon.Points[0] as Point, polygon.Points[polygon.Points.Count - 1] as Point);

			if (Intersect.IntersectLineSegmentToLineSegment3D(segment, edge, ref intersections) && intersections.Count > 0)
			{
				double dist = Distance.PointToPoint(segment.Point1, intersections[0]);
				if (Compare.GT(dist, distance))
				{
					distance = dist;
				}
			}
		}
		return distance;
	}

	/// <summary>
	/// Measures to the corner of minimum X and Y, with Z taken from the first point so only
	/// in-plane offsets count. The strict comparison keeps the earliest index on ties.
	/// </summary>
	private static Point FindClosestPointInPlane(Polygon polygon, ref int index)
	{
		BoundsBox bbox = GetMinBounds(polygon.Points);
		Point minPoint = new Point(bbox.MinX, bbox.MinY);
		Point startPoint = new Point(polygon.Points[0] as Point);
		minPoint.Z = startPoint.Z;

		double minDist = Distance.PointToPoint(minPoint, startPoint);
		index = 0;
		for (int i = 1; i < polygon.Points.Count; i++)
		{
			double dist = Distance.PointToPoint(minPoint, new Point(polygon.Points[i] as Point));
			if (Compare.LT(dist * 100, minDist * 100))
			{
				startPoint = polygon.Points[i] as Point;
				minDist = dist;
				index = i;
			}
		}
		return startPoint;
	}

	/// <summary>
	/// Rotates the ring so that start comes first. It then reverses direction, keeping the first
	/// point, when the last point's X is not below the second's or its Y is not above it. Example:
	/// [A,B,C,D] with start 2 becomes [C,D,A,B], and if reversed it becomes [C,B,A,D].
	/// </summary>
	private static void ReorderFromIndexXY(ref Polygon poly, int start)
	{
		Polygon reordered = new Polygon();
		for (int i = start; i < poly.Points.Count; i++)
		{
			reordered.Points.Add(poly.Points[i]);
		}
		for (int i = 0; i < start; i++)
		{
			reordered.Points.Add(poly.Points[i]);
		}

		if (reordered.Points.Count > 1)
		{
			Point second = reordered.Points[1] as Point;
			Point last = reordered.Points[reordered.Points.Count - 1] as Point;
			poly = reordered;
			if (Compare.GE(last.X, second.X) || Compare.LE(last.Y, second.Y))
			{
				reordered = new Polygon();
				reordered.Points.Add(poly.Points[0]);
				for (int i = poly.Points.Count - 1; i > 0; i--)
				{
					reordered.Points.Add(poly.Points[i]);
				}
			}
		}
		poly = reordered;
	}

	/// <summary>
	/// Returns the vertex nearest the corner built from minimum X, Y and Z, and sets index to its
	/// position. Ties keep the earliest vertex.
	/// </summary>
	public static Point FindClosestPoint(Polygon polygon, ref int index)
	{
		BoundsBox bbox = GetMinBounds(polygon.Points);
		Point minPoint = new Point(bbox.MinX, bbox.MinY, bbox.MinZ);
		Point startPoint = new Point(polygon.Points[0] as Point);

		double minDist = Distance.PointToPoint(minPoint, startPoint);
		index = 0;
		for (int i = 1; i < polygon.Points.Count; i++)
		{
			double dist = Distance.PointToPoint(minPoint, new Point(polygon.Points[i] as Point));
			if (Compare.LT(dist * 100, minDist * 100))
			{
				startPoint = polygon.Points[i] as Point;
				minDist = dist;
				index = i;
			}
		}
		return startPoint;
	}

	/// <summary>
	/// Works like ReorderFromIndexXY but uses Z in place of Y for the direction test, for polygons
	/// lying in an X-Z plane.
	/// </summary>
	private static void ReorderFromIndexXZ(ref Polygon poly, int start)
	{
		Polygon reordered = new Polygon();
		for (int i = start; i < poly.Points.Count; i++)
		{
			reordered.Points.Add(poly.Points[i]);
		}
		for (int i = 0; i < start; i++)
		{
			reordered.Points.Add(poly.Points[i]);
		}

		if (reordered.Points.Count > 1)
		{
			Point second = reordered.Points[1] as Point;
			Point last = reordered.Points[reordered.Points.Count - 1] as Point;
			poly = reordered;
			if (Compare.GE(last.X, second.X) || Compare.LE(last.Z, second.Z))
			{
				reordered = new Polygon();
				reordered.Points.Add(poly.Points[0]);
				for (int i = poly.Points.Count - 1; i > 0; i--)
				{
					reordered.Points.Add(poly.Points[i]);
				}
			}
		}
		poly = reordered;
	}

	/// <summary>
	/// Requires at least one point, since rr[0] is read unconditionally. Only the minimum fields
	/// are filled; the maximum fields are set to 0.
	/// </summary>
	private static BoundsBox GetMinBounds(ArrayList rr)
	{
		BoundsBox result = new BoundsBox();
		Point Tmp = rr[0] as Point;
		double xmi = Tmp.X;
		double ymi = Tmp.Y;
		double zmi = Tmp.Z;
		for (int i = 1; i < rr.Count; i++)
		{
			Tmp = rr[i] as Point;
			if (Compare.LT(Tmp.X, xmi))
				xmi = Tmp.X;
			if (Compare.LT(Tmp.Y, ymi))
				ymi = Tmp.Y;
			if (Compare.LT(Tmp.Z, zmi))
				zmi = Tmp.Z;
		}
		result.MinX = xmi;
		result.MinY = ymi;
		result.MinZ = zmi;
		result.MaxX = 0;
		result.MaxY = 0;
		result.MaxZ = 0;

		return result;
	}

	/// <summary>
	/// Mirrors GetMinBounds: only the maximum fields are filled, and the minimum fields are set to
	/// 0.
	/// </summary>
	private static BoundsBox GetMaxBounds(ArrayList rr)
	{
		BoundsBox result = new BoundsBox();
		Point Tmp = rr[0] as Point;
		double xma = Tmp.X;
		double yma = Tmp.Y;
		double zma = Tmp.Z;
		for (int i = 1; i < rr.Count; i++)
		{
			Tmp = rr[i] as Point;
			if (Compare.GT(Tmp.X, xma))
				xma = Tmp.X;
			if (Compare.GT(Tmp.Y, yma))
				yma = Tmp.Y;
			if (Compare.GT(Tmp.Z, zma))
				zma = Tmp.Z;
		}
		result.MaxX = xma;
		result.MaxY = yma;
		result.MaxZ = zma;
		result.MinX = 0;
		result.MinY = 0;
		result.MinZ = 0;
		return result;
	}

	/// <summary>
	/// Returns the vertex nearest the corner built from maximum X, Y and Z. It finds that vertex by
	/// the smallest distance to the corner.
	/// </summary>
	public static Point FindFarthestPoint(Polygon polygon)
	{
		BoundsBox bbox = GetMaxBounds(polygon.Points);
		Point maxPoint = new Point(bbox.MaxX, bbox.MaxY, bbox.MaxZ);

		Point startPoint = new Point(polygon.Points[0] as Point);
		double minDist = Distance.PointToPoint(maxPoint, startPoint);
		for (int i = 1; i < polygon.Points.Count; i++)
		{
			double dist = Distance.PointToPoint(maxPoint, new Point(polygon.Points[i] as Point));
			if (Compare.LT(dist * 100, minDist * 100))
			{
				startPoint = polygon.Points[i] as Point;
				minDist = dist;
			}
		}
		return startPoint;
	}

	/// <summary>
	/// Adds a drawing polygon to the view. If a template name is given, its attributes are loaded
	/// from it. Otherwise fixed line and hatch settings are applied.
	/// </summary>
	public static void InsertHatchedPolygon(View objToAdd, ArrayList vertices, string templlate)
	{
		PointList points = new PointList();

		for (int i = 0; i < vertices.Count; i++)
		{
			int index = points.Add(vertices[i] as Point);
		}

		Tekla.Structures.Drawing.Polygon poly = new Tekla.Structures.Drawing.Polygon(objToAdd, points);

		if (templlate != null)
			poly.Attributes.LoadAttributes(templlate);
		else
		{
			poly.Attributes.Line.Color = (DrawingColors)165;
			poly.Attributes.Line.Type = LineTypes.SolidLine;
			poly.Attributes.Hatch.Angle = 0;
			poly.Attributes.Hatch.Name = StringResources.GetString(78702);
			poly.Attributes.Hatch.Color = (DrawingHatchColors)159;
			poly.Attributes.Hatch.ScaleX = 1;
			poly.Attributes.Hatch.ScaleY = 1;
		}
		poly.Insert();
	}

	/// <summary>
	/// Draws each consecutive edge, then the closing edge from the last drawn point back to the
	/// first. Polygons with fewer than two points are ignored.
	/// </summary>
	public static void DrawPolygonOutline(Polygon polygon, Tekla.Structures.Model.UI.Color color = null)
	{
		if (polygon == null)
			return;

		if (polygon.Points.Count < 2)
			return;

		Point point1 = polygon.Points[0] as Point;
		Point point2 = null;

		for (int j = 1; j < polygon.Points.Count; j++)
		{
			if (point1 != null)
			{
				Point p1 = point1;
				point2 = polygon.Points[j] as Point;
				DrawLineSegment(new LS(p1, point2), color);
				point1 = point2;
			}
		}

		Point p0 = point2;
		Point p3 = polygon.Points[0] as Point;
		DrawLineSegment(new LS(p0, p3), color);
	}

	/// <summary>
	/// Falls back to a default colour when none is passed. Each call creates its own
	/// GraphicsDrawer.
	/// </summary>
	private static void DrawLineSegment(LS lineSeg, Tekla.Structures.Model.UI.Color color = null)
	{
		if (lineSeg == null)
			return;

		if (color == null)
			color = new Tekla.Structures.Model.UI.Color(1, 0.5, 0);

		GraphicsDrawer gDdrawer = new GraphicsDrawer();
		gDdrawer.DrawLineSegment(lineSeg, color);
	}

	/// <summary>
	/// Holds bounds in which each helper fills only one half; the other half is left at 0.
	/// </summary>
	private struct BoundsBox
	{
		public double MinX;
		public double MinY;
		public double MinZ;
		public double MaxX;
		public double MaxY;
		public double MaxZ;
	}
}
