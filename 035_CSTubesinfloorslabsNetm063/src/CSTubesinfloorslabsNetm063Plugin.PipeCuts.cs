/*
 * Splits pipe beams into straight pieces lying inside floor slabs and then trims or bends the pipe
 * run's first and last pieces. CollectCandidateParts and RemoveMatchingParts build the candidate
 * part list. CreatePipeCuts sets a cut height from the first pipe's first slab. It then intersects
 * each pipe's line, at that height, with each of its slabs and inserts one beam for each piece
 * found. Each inserted piece is appended to the pipe's cuttedPipes and tagged with a user property
 * set to 1, which later makes CollectCandidateParts skip it. ApplyStartCuts and ApplyEndCuts read
 * those lists and pick a cut or bend mode from the plugin data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;


namespace CS_Tubes_in_floor_slabs_Net_m063
{
    public partial class CSTubesinfloorslabsNetm063Plugin : PluginBase
    {
        #region Fields
		/// <summary>
		/// Lengthens the segment by the extension at both ends, keeping its direction. For example,
		/// (0,0,0)-(10,0,0) with extension 5 becomes (-5,0,0)-(15,0,0).
		/// </summary>
		private void ExtendLine(ref Point start, ref Point end, double extension)
		{
			// The start is overwritten first, so the new end must be measured from a saved copy of
			// the old start.
			Point originalStart = new Point(start);
			var forward = new Vector(end - start);
			var backward = new Vector(start - end);
			double length = Distance.PointToPoint(start, end);
			double baseLength = length;
			forward.Normalize(baseLength + extension);
			backward.Normalize(baseLength + extension);
			// The new start is measured back from the old end by the full extended length, which
			// moves it outward by exactly the extension.
			start = new Point(end.X + backward.X, end.Y + backward.Y, end.Z + backward.Z);
			end = new Point(originalStart.X + forward.X, originalStart.Y + forward.Y, originalStart.Z + forward.Z);
		}

		/// <summary>
		/// Adds every model object whose type string matches one of two resource strings, cast as
		/// ContourPlate or Beam. Objects whose user property reads 1 are skipped, and that value is
		/// the tag CreatePipeCuts writes onto its inserted pieces.
		/// </summary>
		private void CollectCandidateParts(ref ArrayList candidates)
		{
			ModelObjectEnumerator modelObjectEnumerator = model.GetModelObjectSelector().GetAllObjects();
			while (modelObjectEnumerator.MoveNext()) {
				var modelObject = modelObjectEnumerator.Current;
				if (modelObject.ToString() == ResourceStrings.GetString(27527)) {
					var contourPlate = modelObject as ContourPlate;
					var position = 0;
					// Only a value of exactly 1 excludes the plate; any other value keeps it as a
					// candidate.
					contourPlate.GetUserProperty(ResourceStrings.GetString(29662), ref position);
					if (position != 1) {
						candidates.Add(contourPlate);
					}
				} else if (modelObject.ToString() == ResourceStrings.GetString(27557)) {
				    var beam = modelObject as Beam;
				    var position = 0;
				    beam.GetUserProperty(ResourceStrings.GetString(29662), ref position);
				    if (position != 1) {
				        candidates.Add(beam);
				    }
				}
			}
		}

		/// <summary>
		/// For each pipe, removes the first part in the list with the same model ID, so pipes are
		/// not treated as slabs. Each ID removes at most one entry.
		/// </summary>
		private void RemoveMatchingParts(ArrayList pipes, ref ArrayList parts)
		{
			int index = 0;
			while (index < pipes.Count) {
				var beam = pipes[index] as Beam;
				int identifier = beam.Identifier.ID;
				int partIndex = 0;
				while (partIndex < parts.Count) {
					Part part = parts[partIndex] as Part;
					int partIdentifier = part.Identifier.ID;
					if (identifier == partIdentifier) {
						parts.Remove(part);
						// The break is needed because Remove has just shifted the list under
						// partIndex.
						break;
					}
					partIndex++;
				}
				index++;
			}
		}

		/// <summary>
		/// Walks every pipe and every slab of that pipe and inserts the in-slab pieces of the
		/// pipe's horizontal line. The cut height is written back through height for later end
		/// cuts.
		/// </summary>
		private void CreatePipeCuts(ref List<Pipes> pipeList, ref double height)
		{
			string str = reservedStringThree;
			pelnovel.Input.Def(ref dataPlugin.resultClass, str);
			string resultClass = dataPlugin.resultClass;
			double cutHeight = 0.0;
			int positionPlaneCB = dataPlugin.positionPlaneCB;
			pelnovel.Input.Def(ref dataPlugin.positionNumber, 0.0);
			double positionNumber = dataPlugin.positionNumber;
			int pipeIndex = 0;
			while (pipeIndex < pipeList.Count) {
				Pipes pipes = pipeList[pipeIndex];
				Beam pipe = pipes.pipe;
				pipe.Select();
				CoordinateSystem coordinateSystem = pipe.GetCoordinateSystem();
				var point = new Point();
				var point2 = new Point();
				// This Begin is closed by the End further down. The Begin after it is closed only
				// after the slab loop finishes.
				planeBuilder.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
				pipe.Select();
				coordinateSystem = pipe.GetCoordinateSystem();
				point = coordinateSystem.Origin;
				// point2 is offset from the origin only along global X, by the X component of
				// AxisX. The line point-point2 therefore runs parallel to global X.
				point2 = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
				planeBuilder.AddPoints(new Point[] {point});
				planeBuilder.AddPoints(new Point[] {point2});
				planeBuilder.End();
				pipe.Select();
				var vector = new Vector(point2 - point);
				// Zeroing Z keeps the second plane frame horizontal.
				vector.Z = 0.0;
				planeBuilder.Begin(point, vector, new Vector(-vector.Y, vector.X, vector.Z));
				pipe.Select();
				var beam = new Beam(new Point(point), new Point(point2));
				// The cut height always comes from the first slab of the first pipe, so every pipe
				// is cut at the same level.
				Pipes firstPipes = pipeList[0];
				var part = firstPipes.slabs[0] as Part;
				part.Select();
				Solid solid = part.GetSolid();
				// Example with slab Z from 0 to 200 and positionNumber 20: case 0 gives 120, case
				// 1 gives 179.74, case 2 gives 20.26. Any other value leaves cutHeight from the
				// previous pipe, or 0.0 on the first pipe.
				switch (positionPlaneCB) {
					case 0:
						cutHeight = (solid.MaximumPoint.Z+solid.MinimumPoint.Z)/2.0 + positionNumber;
						break;
					case 1:
						cutHeight = solid.MaximumPoint.Z - positionNumber - 0.26;
						break;
					case 2:
						cutHeight = solid.MinimumPoint.Z + positionNumber + 0.26;
						break;
				}
				pelnovel.ModelTools.CopyPartData(beam,pipe);
				for (int i = 0; i < pipes.slabs.Count; i++) {
					var slab = pipes.slabs[i] as Part;
					var slabSolid = slab.GetSolid();
					var intersections = new ArrayList();
					var extendedIntersections = new ArrayList();
					double slabDiagonal = Distance.PointToPoint(slabSolid.MinimumPoint, slabSolid.MaximumPoint);
					// This moves the beam's own points, so every later test and every new piece in
					// this slab uses the cut height.
					beam.StartPoint.Z = cutHeight;
					beam.EndPoint.Z = cutHeight;
					var point3 = new Point(beam.StartPoint);
					var point4 = new Point(beam.EndPoint);
					// Extending by the slab's bounding-box diagonal pushes any end lying inside
					// the box out to or beyond it. The extended line therefore crosses the slab's
					// full outline.
					ExtendLine(ref point3, ref point4, slabDiagonal);
					height = cutHeight;
				    intersections = slabSolid.Intersect(beam.StartPoint, beam.EndPoint);
				    extendedIntersections = slabSolid.Intersect(point3, point4);
                    // Both lists must be non-empty because MergeEndpointLists indexes their first
                    // items.
                    if (intersections.Count != 0 && extendedIntersections.Count != 0)
					{
						RemoveDuplicatePoints(ref intersections);
						RemoveDuplicatePoints(ref extendedIntersections);
						var comparer = new myReverserClass();
						intersections.Sort(comparer);
						extendedIntersections.Sort(comparer);
						intersections.Reverse();
						extendedIntersections.Reverse();
					    // After this step at most two points remain: those hits of the real line
					    // that coincide, within 0.26, with an outer hit of the extended line.
					    MergeEndpointLists(ref intersections, extendedIntersections);
					}
					// Two hits mean the pipe passes through the slab, so the piece runs between
					// them.
					if (intersections.Count == 2)
					{
						var beam2 = new Beam(intersections[0] as Point, intersections[1] as Point);
						// Pieces of 0.26 or shorter are dropped, the same tolerance the merge
						// uses.
						if (Distance.PointToPoint(beam2.StartPoint, beam2.EndPoint) > 0.26)
						{
							pelnovel.ModelTools.CopyPartData(beam2,beam);
							if (resultClass != "")
							{
								beam2.Class = resultClass;
							}
							int rValue = 1;
							// Duplicates are skipped in the list but the piece is inserted
							// regardless.
							if (!pipes.cuttedPipes.Contains(beam2))
							{
								pipes.cuttedPipes.Add(beam2);
							}
							beam2.Position.Plane = Position.PlaneEnum.MIDDLE;
							beam2.Position.Depth = Position.DepthEnum.MIDDLE;
							beam2.Insert();
							// Value 1 marks the piece so CollectCandidateParts will not collect it
							// again.
							beam2.SetUserProperty(ResourceStrings.GetString(29662), rValue);
						}
					}
					else if (intersections.Count == 1)
					{
						ArrayList startHits = new ArrayList();
						// A vertical probe 2000 above and below the start point. Two or more hits
						// mean the start lies over or under the slab's footprint, so the piece
						// runs from the start to the hit.
						startHits = slabSolid.Intersect(new Point(beam.StartPoint.X, beam.StartPoint.Y, beam.StartPoint.Z - 2000.0), new Point(beam.StartPoint.X, beam.StartPoint.Y, beam.StartPoint.Z + 2000.0));
						if (startHits.Count >= 2)
						{
							var beam3 = new Beam(beam.StartPoint, intersections[0] as Point);
							if (Distance.PointToPoint(beam3.StartPoint, beam3.EndPoint) > 0.26)
							{
								pelnovel.ModelTools.CopyPartData(beam3,beam);
								if (resultClass != "")
								{
									beam3.Class = resultClass;
								}
								int rValue2 = 1;
								if (!pipes.cuttedPipes.Contains(beam3))
								{
									pipes.cuttedPipes.Add(beam3);
								}
								beam3.Position.Plane = Position.PlaneEnum.MIDDLE;
								beam3.Position.Depth = Position.DepthEnum.MIDDLE;
								beam3.Insert();
								beam3.SetUserProperty(ResourceStrings.GetString(29662), rValue2);
							}
						}
						// The same list is reused for the probe at the pipe's end point.
						startHits = slabSolid.Intersect(new Point(beam.EndPoint.X, beam.EndPoint.Y, beam.EndPoint.Z - 2000.0), new Point(beam.EndPoint.X, beam.EndPoint.Y, beam.EndPoint.Z + 2000.0));
						if (startHits.Count >= 2)
						{
							var beam4 = new Beam(intersections[0] as Point, beam.EndPoint);
							if (Distance.PointToPoint(beam4.StartPoint, beam4.EndPoint) > 0.26)
							{
								pelnovel.ModelTools.CopyPartData(beam4,beam);
								if (resultClass != "")
								{
									beam4.Class = resultClass;
								}
								int rValue3 = 1;
								if (!pipes.cuttedPipes.Contains(beam4))
								{
									pipes.cuttedPipes.Add(beam4);
								}
								beam4.Position.Plane = Position.PlaneEnum.MIDDLE;
								beam4.Position.Depth = Position.DepthEnum.MIDDLE;
								beam4.Insert();
								beam4.SetUserProperty(ResourceStrings.GetString(29662), rValue3);
							}
						}
					}
					else if (intersections.Count == 0)
					{
						// With no hits, the whole segment is kept only if both ends lie inside the
						// slab's footprint. This covers a pipe lying entirely within one slab.
						ArrayList endHits = new ArrayList();
						ArrayList startHits = slabSolid.Intersect(new Point(beam.StartPoint.X, beam.StartPoint.Y, beam.StartPoint.Z - 2000.0), new Point(beam.StartPoint.X, beam.StartPoint.Y, beam.StartPoint.Z + 2000.0));
						endHits = slabSolid.Intersect(new Point(beam.EndPoint.X, beam.EndPoint.Y, beam.EndPoint.Z - 2000.0), new Point(beam.EndPoint.X, beam.EndPoint.Y, beam.EndPoint.Z + 2000.0));
						if (startHits.Count >= 2 && endHits.Count >= 2)
						{
							var beam5 = new Beam(beam.StartPoint, beam.EndPoint);
							if (Distance.PointToPoint(beam5.StartPoint, beam5.EndPoint) > 0.26)
							{
								pelnovel.ModelTools.CopyPartData(beam5,beam);
								if (resultClass != "")
								{
									beam5.Class = resultClass;
								}
								int rValue4 = 1;
								if (!pipes.cuttedPipes.Contains(beam5))
								{
									pipes.cuttedPipes.Add(beam5);
								}
								beam5.Position.Plane = Position.PlaneEnum.MIDDLE;
								beam5.Position.Depth = Position.DepthEnum.MIDDLE;
								beam5.Insert();
								beam5.SetUserProperty(ResourceStrings.GetString(29662), rValue4);
							}
						}
					}
				}
				planeBuilder.End();
				pipeIndex++;
			}
		}

		/// <summary>
		/// Keeps the first and last items of points only when each lies within 0.26 of either end
		/// of extendedPoints. For example, points [A,B,C,D] and extended [A',D'] with A≈A' and D≈D'
		/// give [A,D]. Both lists must be non-empty.
		/// </summary>
		private void MergeEndpointLists(ref ArrayList points, ArrayList extendedPoints)
		{
			var arrayList = new ArrayList();
			double firstToFirst = Distance.PointToPoint(points[0] as Point, extendedPoints[0] as Point);
			if (firstToFirst < 0.26)
			{
				arrayList.Add(points[0]);
			}
			else
			{
				double firstToLast = Distance.PointToPoint(points[0] as Point, extendedPoints[extendedPoints.Count - 1] as Point);
				if (firstToLast < 0.26)
				{
					arrayList.Add(points[0]);
				}
			}
		    if (Distance.PointToPoint(points[points.Count - 1] as Point, extendedPoints[0] as Point) < 0.26)
		    {
		        // With a single point, first and last are the same object, and this check stops it
		        // being added twice.
		        if (!arrayList.Contains(points[points.Count - 1]))
			        arrayList.Add(points[points.Count - 1]);
			}
		    else if (Distance.PointToPoint(points[points.Count - 1] as Point, extendedPoints[extendedPoints.Count - 1] as Point) < 0.26)
		    {
		        if (!arrayList.Contains(points[points.Count - 1]))
		            arrayList.Add(points[points.Count - 1]);
			}

			points.Clear();
			points.AddRange(arrayList);
		}

		/// <summary>
		/// Keeps the first occurrence of each point and drops any later point within 0.01 of one
		/// already kept. For example, [P, P+0.005, Q] gives [P, Q].
		/// </summary>
		private void RemoveDuplicatePoints(ref ArrayList points)
		{
			var arrayList = new ArrayList();
			int isUnique = 1;
			if (points.Count > 0) {
				// Seeding with the first point means that point matches itself in the loop, so it
				// is not added twice.
				arrayList.Add(points[0] as Point);
			}
			int index = 0;
			while (index < points.Count) {
				var point = points[index] as Point;
				for (int i = 0; i < arrayList.Count; i++) {
					var kept = arrayList[i] as Point;
					if (Distance.PointToPoint(point, kept) < 0.01) {
						isUnique = 2;
					}
				}
				if (isUnique == 1) {
					arrayList.Add(point);
				}
				isUnique = 1;
				index++;
			}

			points.Clear();
			points.AddRange(arrayList);
		}

        /// <summary>
        /// Uses the last pipe in the list and returns its origin when the pipe is flagged reverse,
        /// otherwise the X-offset point. It builds the same two points as CreatePipeCuts.
        /// </summary>
        private void GetPipeEndpoint(ref Point endpoint, List<Pipes> pipeList)
        {
            Pipes pipes = pipeList[pipeList.Count-1];
            Beam pipe = pipes.pipe;
            pipe.Select();
            CoordinateSystem coordinateSystem = pipe.GetCoordinateSystem();
            var point = new Point();
            var point2 = new Point();
            planeBuilder.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
            pipe.Select();
            coordinateSystem = pipe.GetCoordinateSystem();
            point = coordinateSystem.Origin;
            point2 = new Point(coordinateSystem.Origin.X + coordinateSystem.AxisX.X, coordinateSystem.Origin.Y, coordinateSystem.Origin.Z);
            planeBuilder.AddPoints(new Point[] { point });
            planeBuilder.AddPoints(new Point[] { point2 });
            planeBuilder.End();
            pipe.Select();
            if (pipes.reverse)
            {
                endpoint = new Point(point);
                return;
            }

            endpoint = new Point(point2);
        }

		/// <summary>
		/// Picks the end treatment of the last pipe from endCBup. Mode 0 cuts through slabs with a
		/// built string; 1 and 2 cut top or bottom; 3 and 4 add a bend. Any other value does
		/// nothing.
		/// </summary>
		private void ApplyEndCuts(ref List<Pipes> pipeList, Point cutPoint, double height, ref ArrayList createdParts)
		{
			int endCBup = dataPlugin.endCBup;
			double eEnd = dataPlugin.e_end;
			Pipes pipes = pipeList[pipeList.Count - 1];
			double rValueEnd = dataPlugin.rValueEnd;
			CutMode secondaryMode = CutMode.None;
			CutMode cutMode;
			CutMode cutSide = CutMode.End;
			// Indexing the last cut piece needs the last pipe to have at least one piece from
			// CreatePipeCuts.
			object lastCutPipe = pipes.cuttedPipes[pipes.cuttedPipes.Count - 1];
			switch (endCBup) {
				case 0:
				{
					double eCBdownTop = dataPlugin.eCBdownTop;
					double eCBdownMid = dataPlugin.eCBdownMid;
					double eCBdownDown = dataPlugin.eCBdownDown;
					double endCBdown = dataPlugin.endCBdown;
					string str = "";
					// Only options 1 and 2 pick a prefix. Any other value leaves the string
					// unused, because the call below is skipped.
					if (endCBdown == 1.0) {
						str = ResourceStrings.GetString(25822);
					} else if (endCBdown == 2.0) {
						str = ResourceStrings.GetString(27627);
					}
					// The casts truncate, so 12.7 is written as 12. Top and bottom values each
					// appear twice, separated by resource separators.
					str = str + (int)eCBdownTop + ResourceStrings.GetString(25795) + (int)eCBdownTop + ResourceStrings.GetString(25797) + (int)eCBdownDown + ResourceStrings.GetString(25795) +
					      (int)eCBdownDown;
					if (endCBdown == 1.0 || endCBdown == 2.0) {
						CutPipeThroughSlabs(str, eCBdownMid, cutPoint, pipes, cutSide, height);
					}
					break;
				}

				case 1:
					cutMode = CutMode.Top;
					BuildCutPipe(ref pipeList, cutPoint, eEnd, pipes, cutMode, rValueEnd, secondaryMode, cutSide, height, ref createdParts);
					break;

				case 2:
					cutMode = CutMode.Bottom;
					BuildCutPipe(ref pipeList, cutPoint, eEnd, pipes, cutMode, rValueEnd, secondaryMode, cutSide, height, ref createdParts);
					break;

				case 3:
					cutMode = CutMode.Top;
					secondaryMode = CutMode.Bend;
					BuildCutPipe(ref pipeList, cutPoint, eEnd, pipes, cutMode, rValueEnd, secondaryMode, cutSide, height, ref createdParts);
					break;

				case 4:
					cutMode = CutMode.Bottom;
					secondaryMode = CutMode.Bend;
					BuildCutPipe(ref pipeList, cutPoint, eEnd, pipes, cutMode, rValueEnd, secondaryMode, cutSide, height, ref createdParts);
					break;
			}
		}

        /// <summary>
        /// Mirrors ApplyEndCuts for the first pipe, using the start-side fields, e_start and
        /// rValue. Its first cut piece must exist before the switch runs.
        /// </summary>
        private void ApplyStartCuts(ref List<Pipes> pipeList, Point cutPoint, double height, ref ArrayList createdParts)
        {
            int startCBup = dataPlugin.startCBup;
            double eStart = dataPlugin.e_start;
            Pipes pipes = pipeList[0];
            double rValue = dataPlugin.rValue;
            CutMode secondaryMode = CutMode.None;
            CutMode cutMode;
            CutMode cutSide = CutMode.Start;
            object firstCutPipe = pipes.cuttedPipes[0];
            switch (startCBup)
            {
                case 0:
                    {
                        double sCBdownTop = dataPlugin.sCBdownTop;
                        double sCBdownMid = dataPlugin.sCBdownMid;
                        double sCBdownDown = dataPlugin.sCBdownDown;
                        double startCBdown = dataPlugin.startCBdown;
                        string str = "";
                        if (startCBdown == 1.0)
                        {
                            str = ResourceStrings.GetString(25822);
                        }
                        else if (startCBdown == 2.0)
                        {
                            // Option 2 uses a different resource prefix from the end side, while
                            // option 1 shares the same one.
                            str = ResourceStrings.GetString(25799);
                        }
                        str = str + (int)sCBdownTop + ResourceStrings.GetString(25795) + (int)sCBdownTop + ResourceStrings.GetString(25797) + (int)sCBdownDown + ResourceStrings.GetString(25795) +
                              (int)sCBdownDown;
                        if (startCBdown == 1.0 || startCBdown == 2.0)
                        {
                            CutPipeThroughSlabs(str, sCBdownMid, cutPoint, pipes, cutSide, height);
                        }
                        break;
                    }

                case 1:
                    cutMode = CutMode.Top;
                    BuildCutPipe(ref pipeList, cutPoint, eStart, pipes, cutMode, rValue, secondaryMode, cutSide, height, ref createdParts);
                    break;

                case 2:
                    cutMode = CutMode.Bottom;
                    BuildCutPipe(ref pipeList, cutPoint, eStart, pipes, cutMode, rValue, secondaryMode, cutSide, height, ref createdParts);
                    break;

                case 3:
                    cutMode = CutMode.Top;
                    secondaryMode = CutMode.Bend;
                    BuildCutPipe(ref pipeList, cutPoint, eStart, pipes, cutMode, rValue, secondaryMode, cutSide, height, ref createdParts);
                    break;

                case 4:
                    cutMode = CutMode.Bottom;
                    secondaryMode = CutMode.Bend;
                    BuildCutPipe(ref pipeList, cutPoint, eStart, pipes, cutMode, rValue, secondaryMode, cutSide, height, ref createdParts);
                    break;
            }
        }
        #endregion
    }
}
