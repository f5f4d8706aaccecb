/*
 * Turns a Tekla beam into plate parts by cutting its solid with a plane across the beam's middle
 * and reading the cross-section outline. The outline is split into two faces that are one profile
 * thickness apart, and those faces are averaged into a mid-line. The thickness is read from the
 * profile's catalog parameters. Section work runs inside a work plane set to the beam's coordinate
 * system through pelnovel.SetPlane, which is ended on each return path. CreatePlates and
 * CreatePolyBeam build PolyBeam parts, ApplyDefaults fills PluginData fields still holding the DEF
 * markers, and SelectBeams wraps the picked model object in BeamItem entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using LorbeVik;

partial class PlateConverter
{
	#region get and check functions

	/// <summary>
	/// Fills firstSide, midLine and secondSide from the beam's middle cross-section. It returns
	/// false if the cut does not give exactly one section, if the thickness is zero, or if
	/// SplitPolygonAtEdges rejects the outline. The ref polygons are replaced with new ones only
	/// when there is exactly one section.
	/// </summary>
	bool TryCreatePolygons(Tekla.Structures.Model.Beam beam, List<double> values, ref Tekla.Structures.Model.Polygon firstSide, ref Tekla.Structures.Model.Polygon midLine, ref Tekla.Structures.Model.Polygon secondSide)
	{
		pelnovel.SetPlane plane = new pelnovel.SetPlane(model);

		plane.Begin(beam.GetCoordinateSystem());

		beam.GetSolid();

		List<Tekla.Structures.Geometry3d.Point> beamPoints = GetBeamPoints(beam, model, false);

		pelnovel.Intersect.PlaneSolidIntersect intersect = new pelnovel.Intersect.PlaneSolidIntersect(model);

		// The cutting plane runs through three points at the mid X of the first two beam points,
		// so it spans the local Y and Z directions. For example, beam points with X 0 and 6000
		// give a plane at x = 3000.
		List<List<Tekla.Structures.Geometry3d.Point>> sections = intersect.PlaneIntersectList(beam, new Tekla.Structures.Geometry3d.Point((beamPoints[0].X + beamPoints[1].X) / 2, 0, 1000), new Tekla.Structures.Geometry3d.Point((beamPoints[0].X + beamPoints[1].X) / 2, 0, 0), new Tekla.Structures.Geometry3d.Point((beamPoints[0].X + beamPoints[1].X) / 2, 1000, 0), Tekla.Structures.Model.Solid.SolidCreationTypeEnum.NORMAL);

		Tekla.Structures.Model.Polygon contour = new Tekla.Structures.Model.Polygon();

		if (sections.Count == 1)
		{
			for (int i = 0; i < sections[0].Count; i++)
			{
				contour.Points.Add(sections[0][i]);
			}

			firstSide = new Tekla.Structures.Model.Polygon();
			secondSide = new Tekla.Structures.Model.Polygon();
			midLine = new Tekla.Structures.Model.Polygon();

			// Vertices are cleaned up before splitting, because SplitPolygonAtEdges counts edges
			// by length and walks vertices by index.
			RemoveRedundantVertices(ref contour);

			double thickness = 0;

			// Each pass overwrites thickness, so the value kept is the one for the last BeamItems
			// entry. If BeamItems is empty, thickness stays 0 and the method returns false below.
			for (int i = 0; i < BeamItems.Count; i++)
			{
				thickness = GetProfileThickness(BeamItems[i].Beam.Profile.ProfileString);
			}

			// A zero here means GetProfileThickness found no usable thickness, either because the
			// parameters were missing or because it found two different ones.
			if (pelnovel.Compare.EQ(thickness, 0))
			{
				plane.End();
				return false;
			}

			if (pelnovel.Compare.NE(thickness, 0))
			{
				if (SplitPolygonAtEdges(beam, contour, ref firstSide, ref secondSide, ref midLine, thickness))
				{
				}
				else
				{
					plane.End();
					return false;
				}
			}
			// The plane is ended before every return.
			plane.End();

			return true;
		}
		else
		{
			plane.End();
			return false;
		}
	}

	/// <summary>
	/// Returns the mid-line of the beam's FITTED cross-section at the centre of its length, and
	/// gives back the beam length and the profile thickness. It takes the first contour of the cut,
	/// finds an edge as long as the thickness, and pairs vertices outward from both ends of that
	/// edge. It returns an empty list if there is no contour or no such edge.
	/// </summary>
	List<Tekla.Structures.Geometry3d.Point> GetSectionPoints(Tekla.Structures.Model.Beam beam, out double length, out double thickness)
	{
		pelnovel.SetPlane plane = new pelnovel.SetPlane(model);

		plane.Begin(beam.GetCoordinateSystem());

		List<Tekla.Structures.Geometry3d.Point> beamPoints = GetBeamPoints(beam, model, false);

		length = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(beamPoints[0], beamPoints[1]);
		thickness = GetProfileThickness(beam.Profile.ProfileString);

		double centerX = pelnovel.Geo.GetCenterPoint3D(beamPoints[0], beamPoints[1]).X;

		pelnovel.Intersect.PlaneSolidIntersect intersect = new pelnovel.Intersect.PlaneSolidIntersect(model);

		System.Collections.ArrayList intersections = intersect.PlaneIntersect(beam, new Tekla.Structures.Geometry3d.Point(centerX, 1, 0), new Tekla.Structures.Geometry3d.Point(centerX, 1, 1), new Tekla.Structures.Geometry3d.Point(centerX, 0, 0), Tekla.Structures.Model.Solid.SolidCreationTypeEnum.FITTED);

		// The untyped ArrayList from PlaneIntersect is turned into point lists, one per contour,
		// by ConvertArrayListToPoints.
		List<List<Tekla.Structures.Geometry3d.Point>> contours = intersections.ToArray().Select<object, List<Tekla.Structures.Geometry3d.Point>>(ConvertArrayListToPoints).ToList();

		List<Tekla.Structures.Geometry3d.Point> midPoints = new List<Tekla.Structures.Geometry3d.Point>();

		if (contours.Count > 0)
		{
			List<Tekla.Structures.Geometry3d.Point> contour = contours.First();
			int edgeIndex = -1;
			// The loop condition stops the search at the first edge whose length equals the
			// thickness, within pelnovel.Compare tolerance.
			for (int i = 0; i < contour.Count - 1 && edgeIndex == -1; i++)
			{
				Tekla.Structures.Geometry3d.Point current = contour[i];
				Tekla.Structures.Geometry3d.Point next = contour[i + 1];
				if (pelnovel.Compare.EQ(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(next, current), thickness))
				{
					edgeIndex = i;
				}
			}
			// The closing edge from the last vertex back to the first is tried only if no inner
			// edge matched.
			if (edgeIndex == -1)
			{
				Tekla.Structures.Geometry3d.Point last = contour[contour.Count - 1];
				Tekla.Structures.Geometry3d.Point first = contour[0];
				if (pelnovel.Compare.EQ(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(first, last), thickness))
				{
					edgeIndex = contour.Count - 1;
				}
			}
			if (edgeIndex != -1)
			{
				int backIndex = edgeIndex;
				int forwardIndex = (edgeIndex + 1) % contour.Count;
				// Each pass takes the midpoint of one vertex pair across the section, for Count/2
				// pairs. For example, with 8 vertices and edgeIndex 3 the pairs are (3,4), (2,5),
				// (1,6) and (0,7).
				for (int i = 0; i < contour.Count / 2; i++)
				{
					midPoints.Add(pelnovel.Geo.GetCenterPoint3D(contour[backIndex], contour[forwardIndex]));
					backIndex--;
					forwardIndex++;
					// The indexes wrap around the closed outline, so a matched edge near either
					// end still gets its full set of pairs.
					if (backIndex < 0)
					{
						backIndex = contour.Count - 1;
					}
					if (forwardIndex >= contour.Count)
					{
						forwardIndex = 0;
					}
				}
			}
		}

		// The midpoints are handed to the plane helper while the beam's plane is still active,
		// before End is called.
		plane.AddList(midPoints);
		plane.End();

		return midPoints;
	}

	/// <summary>
	/// Returns true when the beam's start and end points share X and Y within tolerance. It also
	/// maps point by the beam's FromCoordinateSystem matrix and then by its ToCoordinateSystem
	/// matrix. Beam coordinates are read in the global plane.
	/// </summary>
	bool TransformPointToBeam(Tekla.Structures.Model.Beam beam, ref Tekla.Structures.Geometry3d.Point point)
	{
		bool isVertical = false;
		{
			Tekla.Structures.Model.WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
			Tekla.Structures.Model.TransformationPlane currentPlane = workPlaneHandler.GetCurrentTransformationPlane();
			Tekla.Structures.Model.TransformationPlane globalPlane = new Tekla.Structures.Model.TransformationPlane();

			bool planeSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);

			if (pelnovel.Compare.EQ(beam.StartPoint.X, beam.EndPoint.X))
			{
				if (pelnovel.Compare.EQ(beam.StartPoint.Y, beam.EndPoint.Y))
				{
					isVertical = true;
				}
			}

			Tekla.Structures.Geometry3d.Matrix matrix = Tekla.Structures.Geometry3d.MatrixFactory.FromCoordinateSystem(beam.GetCoordinateSystem());

			point = matrix.Transform(point);

			matrix = Tekla.Structures.Geometry3d.MatrixFactory.ToCoordinateSystem(beam.GetCoordinateSystem());

			point = matrix.Transform(point);

			// This restores the work plane that was current on entry, so the caller's coordinate
			// frame is unchanged afterwards.
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
		}
		return isVertical;
	}

	/// <summary>
	/// Splits a closed section outline into two facing sides. There must be at least 5 vertices and
	/// exactly two edges, the closing edge included, whose length equals the thickness. Starting
	/// from the first such edge, one walk goes backward from its start and another goes forward
	/// from its end, each for Count/2 steps. midLine is the average of each pair. For example, with
	/// 6 points and thickness edges 0→1 and 3→4, the pairs are (0,1), (5,2) and (4,3).
	/// </summary>
	bool SplitPolygonAtEdges(Tekla.Structures.Model.Part part, Tekla.Structures.Model.Polygon contour, ref Tekla.Structures.Model.Polygon firstSide, ref Tekla.Structures.Model.Polygon secondSide, ref Tekla.Structures.Model.Polygon midLine, double thickness)
	{
		if (contour.Points.Count < 5) return false;

		// This holds up to 20 matching edge indexes, but only a count of exactly two is accepted
		// below.
		int[] edgeIndexes = new int[20];

		int edgeCount = 0;

		for (int i = 0; i < contour.Points.Count; i++)
		{
			if (pelnovel.Compare.EQ(Tekla.Structures.Geometry3d.Distance.PointToPoint(contour.Points[i] as Tekla.Structures.Geometry3d.Point, contour.Points[(i + 1) % contour.Points.Count] as Tekla.Structures.Geometry3d.Point), thickness))
			{
				edgeIndexes[edgeCount++] = i;
			}
		}

		if (edgeCount != 2) return false;

		int backIndex = edgeIndexes[0];
		int forwardIndex = edgeIndexes[0] + 1;

		for (int i = 0; i < contour.Points.Count / 2; i++)
		{
			// Count is added before the modulo so that a negative backIndex still maps to a valid
			// vertex. backIndex never goes below -Count, because it only steps Count/2 times.
			firstSide.Points.Add(contour.Points[(backIndex + contour.Points.Count) % contour.Points.Count]);
			secondSide.Points.Add(contour.Points[(forwardIndex + contour.Points.Count) % contour.Points.Count]);

			backIndex--;
			forwardIndex++;
		}

		bool result = true;

		for (int i = 0; i < contour.Points.Count / 2; i++)
		{
			Tekla.Structures.Geometry3d.Point midPoint = new Tekla.Structures.Geometry3d.Point();

			midPoint.X = ((firstSide.Points[i] as Tekla.Structures.Geometry3d.Point).X + (secondSide.Points[i] as Tekla.Structures.Geometry3d.Point).X) / 2;
			midPoint.Y = ((firstSide.Points[i] as Tekla.Structures.Geometry3d.Point).Y + (secondSide.Points[i] as Tekla.Structures.Geometry3d.Point).Y) / 2;
			midPoint.Z = ((firstSide.Points[i] as Tekla.Structures.Geometry3d.Point).Z + (secondSide.Points[i] as Tekla.Structures.Geometry3d.Point).Z) / 2;

			midLine.Points.Add(midPoint);
		}

		return result;
	}

	/// <summary>
	/// Looks the profile up in the parametric catalog first and falls back to the library catalog.
	/// It reads two parameters, each found by one of two resource-string symbols. A profile found
	/// in neither catalog gives 0.
	/// </summary>
	double GetProfileThickness(string profileString)
	{
		double firstThickness = 0;

		double secondThickness = 0;

		Tekla.Structures.Catalogs.ParametricProfileItem parametricItem = new Tekla.Structures.Catalogs.ParametricProfileItem();

		Tekla.Structures.Catalogs.LibraryProfileItem libraryItem = new Tekla.Structures.Catalogs.LibraryProfileItem();

		if (parametricItem.Select(profileString))
		{
			foreach (Tekla.Structures.Catalogs.ProfileItemParameter parameter in parametricItem.aProfileItemParameters)
			{
				string symbol = parameter.Symbol;

				if (symbol == StringResourceTable.GetResourceString(22698) || symbol == StringResourceTable.GetResourceString(22696))
				{
					firstThickness = parameter.Value;
				}
				else if (symbol == StringResourceTable.GetResourceString(22703) || symbol == StringResourceTable.GetResourceString(22701))
				{
					secondThickness = parameter.Value;
				}
			}
		}
		else
		{
			if (libraryItem.Select(profileString))
			{
				foreach (Tekla.Structures.Catalogs.ProfileItemParameter parameter in libraryItem.aProfileItemParameters)
				{
					string symbol = parameter.Symbol;

					if (symbol == StringResourceTable.GetResourceString(22698) || symbol == StringResourceTable.GetResourceString(22696))
					{
						firstThickness = parameter.Value;
					}
					else if (symbol == StringResourceTable.GetResourceString(22703) || symbol == StringResourceTable.GetResourceString(22701))
					{
						secondThickness = parameter.Value;
					}
				}
			}
		}

		// Two different non-zero values give 0, meaning there is no single thickness. For example,
		// 8 and 12 give 0, while 10 and 10 give 10.
		if (pelnovel.Compare.NE(secondThickness, 0) && pelnovel.Compare.NE(firstThickness, 0))
		{
			if (pelnovel.Compare.NE(firstThickness, secondThickness))
			{
				return 0;
			}
		}

		// The second parameter wins when it is set. Otherwise the first is returned, so values of
		// 10 and 0 give 10.
		if (pelnovel.Compare.NE(secondThickness, 0))
		{
			return secondThickness;
		}
		else
		{
			return firstThickness;
		}
	}

	/// <summary>
	/// Moves point back along the vector (deltaX, deltaY) by distance, where length is that
	/// vector's length and must be non-zero. The result is built from X and Y only. For example,
	/// point (100,0) with delta (1000,0), length 1000 and distance 50 gives (50,0).
	/// </summary>
	Tekla.Structures.Geometry3d.Point OffsetPoint(Tekla.Structures.Geometry3d.Point point, double distance, double length, double deltaX, double deltaY)
	{
		double ratio = distance / length;

		return new Tekla.Structures.Geometry3d.Point(point.X - deltaX * ratio, point.Y - deltaY * ratio);
	}

	/// <summary>
	/// Returns two points when the segments pass AreEquidistant and touch, giving the first
	/// segment's ends clamped against the second. It returns one point when the segments otherwise
	/// meet, at their closest point, and an empty list when they do neither.
	/// </summary>
	List<Tekla.Structures.Geometry3d.Point> GetOverlapPoints(Tekla.Structures.Geometry3d.Point firstStart, Tekla.Structures.Geometry3d.Point firstEnd, Tekla.Structures.Geometry3d.Point secondStart, Tekla.Structures.Geometry3d.Point secondEnd)
	{
		List<Tekla.Structures.Geometry3d.Point> overlapPoints = new List<Tekla.Structures.Geometry3d.Point>();

		if (AreEquidistant(firstStart, firstEnd, secondStart, secondEnd) && pelnovel.Compare.EQ(pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(firstStart, firstEnd, secondStart, secondEnd, false), 0))
		{
			Tekla.Structures.Geometry3d.Point clampedStart = ClampPointToBox(firstStart, secondStart, secondEnd);

			Tekla.Structures.Geometry3d.Point clampedEnd = ClampPointToBox(firstEnd, secondStart, secondEnd);

			// Clamped ends that collapse to one point give no overlap.
			if (pelnovel.Compare.GT(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(clampedStart, clampedEnd), 0))
			{
				overlapPoints.Add(clampedStart);
				overlapPoints.Add(clampedEnd);
			}
		}
		else
		{
			List<Tekla.Structures.Geometry3d.Point> closestPoints = pelnovel.Geo.GetClosestPointsBetweenTwoLineSegments3D(firstStart, firstEnd, secondStart, secondEnd, false).ToList();

			// The closest points coincide only when the segments actually meet, within tolerance.
			if (pelnovel.Compare.EQ(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(closestPoints.First(), closestPoints.Last()), 0))
			{
				overlapPoints.Add(closestPoints.First());
			}
		}

		return overlapPoints;
	}

	/// <summary>
	/// Builds and inserts one PolyBeam for each index that both contours and profileSizes reach, so
	/// the shorter list sets the count. Contour points are shifted by half the height in Y for
	/// FRONT/BEHIND depth and by half the width in Z for RIGHT/LEFT plane, copied from the beam's
	/// position. Only plates whose Insert succeeds are added to plates.
	/// </summary>
	void CreatePlates(List<List<Tekla.Structures.Geometry3d.Point>> contours, List<string> profileSizes, ref List<Tekla.Structures.Model.Part> plates, Tekla.Structures.Model.Beam beam, double height, double width)
	{
		{
			for (int i = 0; i < contours.Count && i < profileSizes.Count; i++)
			{
				Tekla.Structures.Model.PolyBeam plate = new Tekla.Structures.Model.PolyBeam();

				double offsetY = 0;
				double offsetZ = 0;

				if (beam.Position.Depth == Tekla.Structures.Model.Position.DepthEnum.FRONT)
				{
					offsetY = height / 2;
				}
				else if (beam.Position.Depth == Tekla.Structures.Model.Position.DepthEnum.BEHIND)
				{
					offsetY = -height / 2;
				}

				if (beam.Position.Plane == Tekla.Structures.Model.Position.PlaneEnum.RIGHT)
				{
					offsetZ = width / 2;
				}
				else if (beam.Position.Plane == Tekla.Structures.Model.Position.PlaneEnum.LEFT)
				{
					offsetZ = -width / 2;
				}
				{
					foreach (Tekla.Structures.Geometry3d.Point point in contours[i])
					{
						// The caller's points are changed in place, so passing the same contours
						// again shifts them a second time.
						point.Y += offsetY;
						point.Z += offsetZ;

						plate.AddContourPoint(new Tekla.Structures.Model.ContourPoint(point, null));
					}
				}

				plate.Profile.ProfileString = Settings.platePrefix + profileSizes[i];

				CopyPartProperties(plate, beam);

				// The placement is chosen by contour point count: 3 points, more than 4 points, or
				// any other count. The LevelMode value from Settings.placing then picks the depth
				// or plane within each group.
				if (plate.Contour.ContourPoints.Count == 3)
				{
					switch ((LevelMode)Settings.placing)
					{
						case LevelMode.ABOVE:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.FRONT;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
						case LevelMode.BELOW:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.BEHIND;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
						default:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
					}

					plate.Position.Rotation = Tekla.Structures.Model.Position.RotationEnum.BACK;
				}
				else if (plate.Contour.ContourPoints.Count > 4)
				{
					switch ((LevelMode)Settings.placing)
					{
						case LevelMode.ABOVE:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.BEHIND;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
						case LevelMode.BELOW:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.FRONT;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
						default:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
					}
					plate.Position.Rotation = Tekla.Structures.Model.Position.RotationEnum.FRONT;
				}
				else
				{
					switch ((LevelMode)Settings.placing)
					{
						case LevelMode.ABOVE:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
							break;
						case LevelMode.BELOW:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
							break;
						default:
							plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
							plate.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
							break;
					}
				}

				foreach (Tekla.Structures.Model.ContourPoint contourPoint in plate.Contour.ContourPoints)
				{
					// Every corner gets a chamfer built from Settings.chamferX, Settings.chamferY
					// and Settings.polyEdgeType.
					Tekla.Structures.Model.Chamfer chamfer = new Tekla.Structures.Model.Chamfer(Settings.chamferX, Settings.chamferY, (Tekla.Structures.Model.Chamfer.ChamferTypeEnum)Settings.polyEdgeType);

					contourPoint.Chamfer = chamfer;
				}
				bool inserted = plate.Insert();

				if (inserted)
				{
					plates.Add(plate);
				}
			}
		}
	}

	#endregion

	#region assign functions

	/// <summary>
	/// Replaces each field still holding the DEF or DEF_STR marker with its default and leaves
	/// values that are already set alone. Each call is independent, so their order does not matter.
	/// Most fields default to 0. The size, length and pitch fields default to 100, and
	/// bentPlateRadiusMode and shop default to 1.
	/// </summary>
	void ApplyDefaults(ref PluginData data)
	{
		SetIfDefaultInt(ref data.polyEdgeType, 0);
		SetIfDefaultInt(ref data.bentPlateRadiusMode, 1);
		SetIfDefaultInt(ref data.position, 0);
		SetIfDefaultInt(ref data.placing, 0);

		SetIfDefaultString(ref data.platePrefix, StringResourceTable.GetResourceString(22691));

		SetIfDefaultDouble(ref data.offsetX, 0);
		SetIfDefaultDouble(ref data.offsetY, 0);
		SetIfDefaultDouble(ref data.offsetZ, 0);
		SetIfDefaultDouble(ref data.positionX, 0);
		SetIfDefaultDouble(ref data.positionY, 0);
		SetIfDefaultDouble(ref data.positionZ, 0);
		SetIfDefaultDouble(ref data.distanceOffset, 0);
		SetIfDefaultInt(ref data.direction, 0);

		SetIfDefaultDouble(ref data.sizeAbove, 100);
		SetIfDefaultDouble(ref data.sizeBelow, 100);
		SetIfDefaultInt(ref data.typeAb, 0);
		SetIfDefaultInt(ref data.typeBel, 0);
		SetIfDefaultDouble(ref data.angleAb, 0);
		SetIfDefaultDouble(ref data.angleBel, 0);
		SetIfDefaultInt(ref data.contourAb, 0);
		SetIfDefaultInt(ref data.contourBel, 0);
		SetIfDefaultInt(ref data.finishAb, 0);
		SetIfDefaultInt(ref data.finishBel, 0);
		SetIfDefaultDouble(ref data.lengthAb, 100);
		SetIfDefaultDouble(ref data.lengthBel, 100);
		SetIfDefaultDouble(ref data.pitchAb, 100);
		SetIfDefaultDouble(ref data.pitchBel, 100);
		SetIfDefaultInt(ref data.around, 0);
		SetIfDefaultInt(ref data.shop, 1);
		SetIfDefaultDouble(ref data.rootFace, 0);
		SetIfDefaultInt(ref data.stitch, 0);
		SetIfDefaultDouble(ref data.effThroat, 0);
		SetIfDefaultDouble(ref data.rootOpen, 0);

		SetIfDefaultInt(ref data.rectangularType, 0);
		SetIfDefaultInt(ref data.cornerDetail, 0);
		SetIfDefaultDouble(ref data.cornerOverlap, 0);
		SetIfDefaultDouble(ref data.chamferX, 0);
		SetIfDefaultDouble(ref data.chamferY, 0);

		SetIfDefaultInt(ref data.copyOrEmptyAssemblyPrefix, 0);
		SetIfDefaultInt(ref data.copyOrEmptyPartPrefix, 0);
	}

	void SetIfDefaultInt(ref int value, int defaultValue)
	{
		// Integers are checked through pelnovel.Compare.EQ against the DEF marker, which is the
		// same test the double fields use.
		if (pelnovel.Compare.EQ(value, pelnovel.Constants.DEF))
		{
			value = defaultValue;
		}
	}
	void SetIfDefaultDouble(ref double value, double defaultValue)
	{
		if (pelnovel.Compare.EQ(value, pelnovel.Constants.DEF))
		{
			value = defaultValue;
		}
	}
	void SetIfDefaultString(ref string value, string defaultValue)
	{
		// Strings are compared by value with the DEF_STR marker.
		if (value == pelnovel.Constants.DEF_STR)
		{
			value = defaultValue;
		}
	}

	#endregion

	#region other functions

	/// <summary>
	/// Joins two sizes with a resource-string separator. Commas are turned into dots so that
	/// decimal-comma cultures still write 2.5 and not 2,5.
	/// </summary>
	string FormatSize(double firstSize, double secondSize)
	{
		return (firstSize.ToString().Replace(',', '.') + StringResourceTable.GetResourceString(22717) + secondSize.ToString()).Replace(',', '.');
	}

	/// <summary>
	/// Builds a profile string from Settings.platePrefix, the thickness, the separator and the
	/// width, with commas turned into dots in the same way.
	/// </summary>
	string FormatPlateName(double thickness, double width)
	{
		return (Settings.platePrefix + thickness.ToString() + StringResourceTable.GetResourceString(22717) + width.ToString()).Replace(',', '.');
	}

	/// <summary>
	/// Builds a PolyBeam from the points in order but does not insert it, so the caller must call
	/// Insert. Name, material, class and numbering come from SelectStringOrDefault or
	/// SelectIntOrDefault, given the Settings value and the source beam's value.
	/// </summary>
	Tekla.Structures.Model.PolyBeam CreatePolyBeam(string profile, Tekla.Structures.Model.Beam sourceBeam, Tekla.Structures.Model.Position.PlaneEnum plane, Tekla.Structures.Model.Position.DepthEnum depth, params Tekla.Structures.Geometry3d.Point[] points)
	{
		Tekla.Structures.Model.PolyBeam polyBeam = new Tekla.Structures.Model.PolyBeam();

		foreach (Tekla.Structures.Geometry3d.Point point in points)
		{
			bool added = polyBeam.AddContourPoint(new Tekla.Structures.Model.ContourPoint(point, null));
		}

		polyBeam.Profile.ProfileString = profile;

		polyBeam.Name = SelectStringOrDefault(Settings.name, sourceBeam.Name);
		polyBeam.Material.MaterialString = SelectStringOrDefault(Settings.material, sourceBeam.Material.MaterialString);
		polyBeam.Class = SelectStringOrDefault(Settings.classString, sourceBeam.Class);

		polyBeam.Position.Plane = plane;
		polyBeam.Position.Depth = depth;

		polyBeam.PartNumber.Prefix = SelectStringOrDefault(Settings.partPref, sourceBeam.PartNumber.Prefix);
		polyBeam.PartNumber.StartNumber = SelectIntOrDefault(Settings.partStNum, sourceBeam.PartNumber.StartNumber);

		polyBeam.AssemblyNumber.Prefix = SelectStringOrDefault(Settings.assemblyPref, sourceBeam.AssemblyNumber.Prefix);
		polyBeam.AssemblyNumber.StartNumber = SelectIntOrDefault(Settings.assemblyStNum, sourceBeam.AssemblyNumber.StartNumber);

		return polyBeam;
	}

	/// <summary>
	/// Wraps the model object selected by identifier in a BeamItem list.
	/// </summary>
	List<BeamItem> SelectBeams(Tekla.Structures.Identifier identifier)
	{
		List<BeamItem> beamItems = new List<BeamItem>();

		List<Tekla.Structures.Model.ModelObject> modelObjects = new List<Tekla.Structures.Model.ModelObject>();

		modelObjects.Add(model.SelectModelObject(identifier));

		if (ReverseOrder)
		{
			// When ReverseOrder is set, the list is passed to the plugin filter with
			// Settings.filterData before the loop.
			pelnovel.Filter.ModelObjectsByFilterFromPlugin(modelObjects, Settings.filterData);
		}

		foreach (Tekla.Structures.Model.ModelObject modelObject in modelObjects)
		{
			// The as-cast gives null for any object that is not a Beam.
			BeamItem beamItem = new BeamItem(modelObject as Tekla.Structures.Model.Beam);

			bool isSupported = false;

			if (beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_I && beamItem.IsParametric)
			{
				isSupported = true;
			}
			else if (beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_I)
			{
				isSupported = true;
			}
			else if (beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_T || beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_L || beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_U || beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_C)
			{
				isSupported = true;
			}
			else
			{
				if (beamItem.ProfileType == Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum.PROFILE_P)
				{
					isSupported = true;
				}
			}
			if (modelObjects.Count != 0)
			{
				isSupported = true;
			}

			if (!isSupported) continue;

			beamItems.Add(beamItem);
		}

		return beamItems;
	}

	#endregion
}
