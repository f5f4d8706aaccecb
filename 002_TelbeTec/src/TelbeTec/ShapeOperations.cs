/*
 * Turns a wall part into brick layer descriptions. ScanWall cuts the wall solid at a chosen depth,
 * or takes the outline of a very thin wall's face, and returns point loops with every Y set to 0.
 * SetShapeOffsets then splits those loops into outer contour and holes. It finds door notches
 * along the lowest edge, offsets each contour and hole edge by its own setting from
 * StructuresData, and splits the offset contour at TypeDistance above its lowest point into an
 * upper and a bottom layer. Last, it copies the window holes and brick settings into each layer.
 * The SoldierCreator passed in is consulted at fixed points between these steps, and each
 * geometric operation sits inside a SetPlane Begin/End pair built on an XZ coordinate system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using System.Collections;
using Tekla.Structures.Plugins;
using pelnovel;


namespace TelbeTec
{
    public class ShapeOperations
    {
        private Model currentModel;
        /// <summary>
        /// Plugin settings; every offset rule and brick property below is read from here.
        /// </summary>
        private StructuresData structuresData;

        public ShapeOperations(Model model, StructuresData data)
        {
            currentModel = model;
            structuresData = data;
        }

        /// <summary>
        /// Expects the output of ScanWall: ArrayLists of Points in the XZ plane, with the outer
        /// contour first. Returns the upper layer before the bottom layer, and leaves out a layer
        /// that received no polygon after the split.
        /// </summary>
        public List<BrickLayerData> SetShapeOffsets(ArrayList scannedPolygons, SoldierCreator soldierCreator)
        {
            ArrayList offsetPolygons;
            List<List<Point>> sortedPolyList, doorlist;
            List<double> outerOffsets;
            Polygon polyTemp;
            BrickLayerData upperLayerShape = new BrickLayerData(BrickConstants.upperLayerName);
            BrickLayerData bottomLayerShape = new BrickLayerData(BrickConstants.bottomLayerName);
            double currentZ;
            List<BrickLayerData> layerShapes = new List<BrickLayerData>();
            Point p1 = new Point(0, 0, 0);
            // The X axis follows global X and the second axis follows global Z, so the flattened
            // wall lies in the plane of this coordinate system.
            Vector xDir = new Vector(new Point(1000, 0, 0) - p1);
            Vector zDir = new Vector(new Point(0, 0, 1000) - p1);
            CoordinateSystem newcs = new CoordinateSystem(p1, xDir, zDir);
            SetPlane activePlane = new SetPlane(currentModel);

            // Separate the outer contour from the holes and sort the holes by their lowest X coordinate.
            SeparateArlistByPolygonOrientation(scannedPolygons, newcs, out offsetPolygons, out sortedPolyList);
            // The sort is descending, so the hole whose lowest X is largest comes first. Its
            // position is the holeIndex that SetInOffsets uses to choose a setting.
            sortedPolyList = sortedPolyList.OrderByDescending(x => x.Min(p => p.X)).ToList();

            polyTemp = new Polygon();
            // Only the first contour path goes through the offset and split steps below.
            polyTemp.Points = offsetPolygons[0] as ArrayList;
            // Doors are found on the contour before it is offset. SetOutOffsets matches edges to
            // doors by point equality, so both must use the same unmoved points.
            doorlist = FindDoors(polyTemp);
            // The same descending order gives each door its index into the per-door setting lists
            // in GetDoorOffset.
            doorlist = doorlist.OrderByDescending(x => x.Min(p => p.X)).ToList();
            soldierCreator.ShapeExamination(doorlist);
            // Returns one offset per contour point, where entry i belongs to the edge from point i
            // to the next point.
            outerOffsets = SetOutOffsets(Geo.ConvertListPointsFromPolygon(polyTemp), doorlist);

            // Calculate outer offsets
            activePlane.AddPolygons(new[] { polyTemp });
            activePlane.Begin(newcs);
            activePlane.RemoveAllPolygons();
            // Offsets the contour in place, edge by edge, using the list built above.
            PolygonOperation.PolygonOffset(polyTemp, outerOffsets, true, false);
            activePlane.AddPolygons(new[] { polyTemp });
            activePlane.End();
            activePlane.RemoveAllPolygons();

            doorlist = FindDoors(polyTemp);
            doorlist = doorlist.OrderByDescending(x => x.Min(p => p.X)).ToList();
            // The soldier creator may change the offset contour before it is measured and split.
            soldierCreator.ShapeContourAdjustment(polyTemp);

            // Set geometry data
            List<Point> finallPoints = Geo.ConvertListPointsFromPolygon(polyTemp);
            List<Polygon> splitedPolygons = new List<Polygon>();
            // With fewer than three points nothing is split, so neither layer gets a shape polygon
            // and the method returns no layers.
            if (finallPoints.Count > 2)
            {
                //Find most left, most right, highest and lowest point. 
                double zV = finallPoints[0].Y;
                // minXV holds the lowest Z. maxXV and minXH push the X range 1000 beyond each side
                // so the splitting line crosses the whole contour.
                double minXV = finallPoints.Min(p => p.Z), maxXV = finallPoints.Max(p => p.X) + 1000, minXH = finallPoints.Min(p => p.X) - 1000, maxXH = finallPoints.Max(p => p.X);
                double yH = finallPoints[0].Y, maxZH = finallPoints.Max(p => p.Z);
                // p4V is the corner at the largest X and largest Z. p3L is the corner at the
                // smallest X and smallest Z.
                Point p4V = new Point(maxXH, yH, maxZH);
                double minZH = finallPoints.Min(p => p.X), yL = finallPoints[0].Y, minZL = finallPoints.Min(p => p.Z);
                Point p3L = new Point(minZH, yL, minZL);
                // Each layer's box starts flat at the split side: the upper Minimum Z starts at
                // the top and the bottom Maximum Z starts at the bottom. The loop below then
                // stretches them over the pieces each layer receives.
                upperLayerShape.Maximum = p4V;
                upperLayerShape.Minimum = new Point(p3L.X, p3L.Y, p4V.Z);
                bottomLayerShape.Maximum = new Point(p4V.X, p4V.Y, p3L.Z);
                bottomLayerShape.Minimum = p3L;

                // A horizontal line at lowest Z plus TypeDistance. Example: a contour from Z 0 to
                // 3000 with TypeDistance 500 is cut at Z 500 by a line running from minX-1000 to
                // maxX+1000.
                LineSegment spliter = new LineSegment(new Point(maxXV, zV, minXV + structuresData.TypeDistance), new Point(minXH, zV, minXV + structuresData.TypeDistance));

                // Split wall by line segment, sort out bottom and top wall, set highest points.  
                activePlane.AddPolygons(new[] { polyTemp });
                activePlane.AddPoints(new[] {spliter.Point1, spliter.Point2});
                activePlane.Begin(newcs);
                splitedPolygons = PolygonOperation.SplitPolygonByLineSegment(polyTemp, spliter);
                activePlane.AddList(splitedPolygons);
                activePlane.End();
                activePlane.RemoveAllPolygons();

                foreach (Polygon splitedPolygon in splitedPolygons)
                {
                    List<Point> projectedPolygon = Geo.ConvertListPointsFromPolygon(splitedPolygon);

                    // A piece is sorted by the mean Z of its vertices. Example: vertices at Z 500,
                    // 500, 3000 and 3000 give 1750, which is at or above 500, so the piece is
                    // upper. Vertices at 0, 0, 500 and 500 give 250, so the piece is bottom.
                    currentZ = (projectedPolygon.Sum(p => p.Z) / splitedPolygon.Points.Count);


                    if (Compare.GE(currentZ, spliter.Point1.Z))
                    {
                        upperLayerShape.ShapePolygons.Add(splitedPolygon);
                        double minZ = projectedPolygon.Min(p => p.Z);
                        // Lowers only the Z of the Minimum point object, which this method
                        // created.
                        if (upperLayerShape.Minimum.Z > minZ)
                            upperLayerShape.Minimum.Z = minZ;
                    }
                    else
                    {
                        bottomLayerShape.ShapePolygons.Add(splitedPolygon);
                        double maxZ = projectedPolygon.Max(p => p.Z);
                        if (bottomLayerShape.Maximum.Z < maxZ)
                            bottomLayerShape.Maximum.Z = maxZ;
                    }
                }
            }

            List<List<Point>> offsetHoles = new List<List<Point>>();
            // Each hole gets offsets chosen by its position in the sorted list, then it is offset
            // in place like the contour.
            for (int holeIndex = 0; holeIndex < sortedPolyList.Count; holeIndex++)
            {
                // Calculate inner offsets on holes 
                List<double> innerOffsets = SetInOffsets(sortedPolyList[holeIndex], holeIndex);
                polyTemp = Geo.ConvertPolygonFromListPoint(sortedPolyList[holeIndex]);
                activePlane.AddPolygons(new[] { polyTemp });
                activePlane.Begin(newcs);
                activePlane.RemoveAllPolygons();
                PolygonOperation.PolygonOffset(polyTemp, innerOffsets, true, false);
                activePlane.AddPolygons(new[] { polyTemp });
                activePlane.End();
                activePlane.RemoveAllPolygons();
                offsetHoles.Add(Geo.ConvertListPointsFromPolygon(polyTemp));
            }

            // The soldier creator sees all offset holes before any single hole is adjusted.
            soldierCreator.WindowsExamination(offsetHoles);

            //Set geometry of window holes
            foreach (List<Point> listPoint in offsetHoles)
            {
                polyTemp = Geo.ConvertPolygonFromListPoint(listPoint);
                // Lets the soldier creator replace the hole points before they are stored.
                polyTemp.Points = soldierCreator.WindowHoleAdjustment(polyTemp.Points);
                upperLayerShape.Windows.Add(polyTemp);
                // Both layers receive every window, whatever its height. The bottom layer gets new
                // Point objects so that later changes to one layer's window cannot move the
                // other's.
                bottomLayerShape.Windows.Add(CopyPolygonWithCoordinates(polyTemp));
            }

            // Add upper layerShapes if shape is not empty   
            if (upperLayerShape.ShapePolygons.Count > 0)
            {
                layerShapes.Add(upperLayerShape);
            }

            // Add bottom layerShapes if shape is not empty 
            if (bottomLayerShape.ShapePolygons.Count > 0)
            {
                layerShapes.Add(bottomLayerShape);
            }

            //Set brick data
            foreach (BrickLayerData layerSh in layerShapes)
            {
                // The layer name chosen at construction decides which settings group is copied.
                SetBrickData(layerSh);
            }
            return layerShapes;
        }

        /// <summary>
        /// Returns an ArrayList of point ArrayLists for the wall face, including holes, with every
        /// Y set to 0.
        /// </summary>
        public ArrayList ScanWall(Part wall)
        {   
            // Returns arraylist of polygons including holes

            bool flatWall = false;
            ArrayList scannedPol = new ArrayList();
            Solid sol = wall.GetSolid();

            // Make line points for the intersection with the wall
            Point worldPointAY = new Point(sol.MaximumPoint.X, wall.GetCoordinateSystem().Origin.Y, sol.MaximumPoint.Z);
            Point worldPointBY = new Point(sol.MinimumPoint.X, wall.GetCoordinateSystem().Origin.Y, sol.MaximumPoint.Z);
            Point worldPointABY = wall.GetCoordinateSystem().Origin;
            // Determine scan position from plugin data
            switch (structuresData.ScanCombo)
            {
                case 0:
                    worldPointAY.Y = sol.MaximumPoint.Y - structuresData.ScanPosition;
                    worldPointBY.Y = worldPointAY.Y;
                    worldPointABY.Y = worldPointAY.Y;
                    break;
                case 1:
                    worldPointAY.Y = sol.MinimumPoint.Y + structuresData.ScanPosition;
                    worldPointBY.Y = worldPointAY.Y;
                    worldPointABY.Y = worldPointAY.Y;
                    break;
                default:
                    worldPointAY.Y = -((sol.MaximumPoint.Y - sol.MinimumPoint.Y) / 2) - structuresData.ScanPosition;
                    worldPointBY.Y = worldPointAY.Y;
                    worldPointABY.Y = worldPointAY.Y;
                    break;
            }           

            // Check if wall is flat
            if (sol.MaximumPoint.Y - sol.MinimumPoint.Y < 2)
            {
                scannedPol = GetFlatFacePoints(sol);
                flatWall = true;
            }
            // Calculate intersections between wall shape and AB line
            if (!flatWall)
            {
                scannedPol = Intersect.IntersectAllFaces(sol, worldPointAY, worldPointBY, worldPointABY);
            }
            // Move all points to 0 Y axis
            MoveWallIn0Axis(scannedPol);
            return scannedPol;
        }

        /// <summary>
        /// Returns one point list per door notch in the contour's lowest edge. It returns an empty
        /// list when that edge has fewer than two points besides its two X extremes.
        /// </summary>
        public List<List<Point>> FindDoors(Polygon shape)
        {   
            // Collect the contour points that lie between the outermost points on the lowest level,
            // then group them by that level.
         
            #region Scan Windows

            List<Point> scannedPoints = Geo.ConvertListPointsFromPolygon(shape);
            double minZ = scannedPoints.Min(p => p.Z);
            List<Point> windowPointz = scannedPoints.FindAll(x => Compare.EQ(x.Z, minZ));
            // leftMost gets the lowest-level point with the largest X, and rightMost gets the one
            // with the smallest X. Both are removed, so only inner bottom points remain.
            Point leftMost = windowPointz.Find(x => Compare.EQ(x.X, windowPointz.Max(z => z.X)));
            Point rightMost = windowPointz.Find(x => Compare.EQ(x.X, windowPointz.Min(z => z.X)));
            windowPointz.Remove(leftMost);
            windowPointz.Remove(rightMost);

            // These are the positions of the two extremes in the contour loop. The walk below
            // collects the loop section between them.
            int first = scannedPoints.FindIndex(x => x.Equals(leftMost));
            int second = scannedPoints.FindIndex(x => x.Equals(rightMost));

            List<Point> windowPoints = new List<Point>();
            windowPointz = windowPointz.OrderByDescending(x => x.X).ToList();
                
            if (windowPointz.Count > 1 && leftMost != rightMost)
            {
                // The inner bottom point with the largest X decides which of the two loop sections
                // between the extremes holds the doors.
                int windowOrder = scannedPoints.FindIndex(x => x.Equals(windowPointz[0]));
                   
                if (first < second)
                {
                    // When that point lies between the two indexes, the section is the plain
                    // range. Example: extremes at 2 and 7 with the point at 4 collect indexes 3 to
                    // 6.
                    if (first < windowOrder && windowOrder < second)
                    {
                        for (int windowIndex = first + 1; windowIndex < second; windowIndex++)
                        {
                            windowPoints.Add(scannedPoints[windowIndex]);
                        }
                    }
                    else
                    {
                        // Otherwise the section wraps past the end of the loop. It is gathered as
                        // the head of the list and then the tail, so the rotation below is needed.
                        // Example: extremes 2 and 7 with the point at 8 give 0, 1, 8, 9.
                        for (int windowIndex = 0; windowIndex < scannedPoints.Count; windowIndex++)
                        {
                            if ((windowIndex < first) ||( windowIndex > second))
                            {
                                windowPoints.Add(scannedPoints[windowIndex]);
                            }
                        }
                    }
                }
                else
                {
                    if (first > windowOrder && windowOrder > second)
                    {
                        for (int windowIndex = second + 1; windowIndex < first; windowIndex++)
                        {
                            windowPoints.Add(scannedPoints[windowIndex]);
                        }
                    }
                    else
                    {
                        for (int windowIndex = 0; windowIndex < scannedPoints.Count; windowIndex++)
                        {
                            if (windowIndex > first || (windowIndex < second))
                            {
                                windowPoints.Add(scannedPoints[windowIndex]);
                            }
                        }
                    }
                }

                // Rotates the list so it starts at the inner bottom point with the largest X. In
                // the example above, 0, 1, 8, 9 becomes 8, 9, 0, 1, which puts the points back in
                // loop order.
                int windowFirst = windowPoints.FindIndex(x => x.Equals(windowPointz[0]));
                if (windowFirst > 0)
                {
                    List<Point> windowPointsClippered = new List<Point>();
                    for (int f = windowFirst; f < windowPoints.Count; f++)
                    {
                        windowPointsClippered.Add(windowPoints[f]);
                    }
                    for (int s = 0; s < windowFirst; s++)
                    {
                        windowPointsClippered.Add(windowPoints[s]);
                    }
                    windowPoints = windowPointsClippered;
                }
            }

            #endregion

            // Grouping relies on the list starting at a lowest-level point.
            return GroupWindowPoints(windowPoints, minZ);
        }

        /// <summary>
        /// Copy a polygon with new points of the same coordinates
        /// </summary>
        private Polygon CopyPolygonWithCoordinates(Polygon source)
        {
            Polygon copy = new Polygon();
            foreach (Point point in source.Points)
            {
                copy.Points.Add(new Point(point.X, point.Y, point.Z));
            }
            return copy;
        }
        
        #region Set geometry of outer offsets
        /// <summary>
        /// Set outer offsets for each edge of the contour, edges of doors get the door settings
        /// </summary>
        /// <param name="path">Contour points</param>
        /// <param name="secondPath">Doors found on the contour</param>
        /// <returns>Offset for each edge</returns>
        private List<double> SetOutOffsets(List<Point> path, List<List<Point>> secondPath)
        {
            // The result holds one offset per point. Entry i belongs to the edge from point i to
            // point i+1, and the last edge wraps to point 0.
            List<double> listOfOffsets = new List<double>();
            double minZ = path.Min(p => p.Z);

            for (int currentPoint = 0; currentPoint < path.Count; currentPoint++)
            {
                Point startPoint = path[currentPoint];
                Point neighborPoint;
                if (currentPoint == path.Count - 1)
                {
                    neighborPoint = path[0];
                }
                else
                {
                    neighborPoint = path[currentPoint + 1];
                }

                // An edge counts as a door edge only if one door list contains both of its
                // endpoints, matched by Equals.
                if (secondPath.Exists(x => x.Contains(startPoint) && x.Contains(neighborPoint)))
                {
                    listOfOffsets.Add(GetDoorOffset(secondPath, startPoint, neighborPoint, minZ));
                }
                else
                {
                    listOfOffsets.Add(GetOuterOffset(path, startPoint, neighborPoint));
                }
            }
            return listOfOffsets;
        }

        /// <summary>
        /// Get offset of an outer contour edge by its position
        /// </summary>
        private double GetOuterOffset(List<Point> path, Point startPoint, Point endPoint)
        {
            // Horizontal edges on the top or bottom extreme and vertical edges on the X extremes
            // get fixed settings. Other horizontal and vertical edges depend on their neighbours,
            // and inclined edges share one setting.
            double offset;
            if (Compare.EQ(startPoint.Z, endPoint.Z))
            {
                double maxZ = path.Max(p => p.Z);
                double minZ = path.Min(p => p.Z);
                if (Compare.EQ(maxZ, startPoint.Z))
                {
                    offset = structuresData.OutHorMTTop;
                }
                else if (Compare.EQ(minZ, startPoint.Z))
                {
                    offset = structuresData.OutHorMTBottom;
                }
                else
                {
                    offset = GetSecondaryOffset(path, startPoint, endPoint, true);
                }
            }
            else if (Compare.EQ(startPoint.X, endPoint.X))
            {
                double maxX = path.Max(p => p.X);
                double minX = path.Min(p => p.X);
                // The edge at the largest X takes the Left setting and the edge at the smallest X
                // takes the Right setting, matching EdgeSide below.
                if (Compare.EQ(maxX, startPoint.X))
                {
                    offset = structuresData.OutVerMALeft;
                }
                else if (Compare.EQ(minX, startPoint.X))
                {
                    offset = structuresData.OutVerMARight;
                }
                else
                {
                    offset = GetSecondaryOffset(path, startPoint, endPoint, false);
                }
            }
            else
            {
                offset = structuresData.OutInclinedLine;
            }
            return offset;
        }

        /// <summary>
        /// Get offset of an edge that is not on the outermost sides, by the sides it joins
        /// </summary>
        private double GetSecondaryOffset(List<Point> path, Point startPoint, Point endPoint, bool horizontal)
        {
            // If no joint is found, or the two sides reached are opposite such as Top and Bottom,
            // the offset stays 0.
            double offset = 0;
            JointKind joint = GetJointKind(path, startPoint, endPoint);

            // Top, Left and their corners with Left take the first setting of each pair. The
            // mirror cases take the second.
            if (joint == JointKind.Top || joint == JointKind.TopLeft || joint == JointKind.BottomLeft || joint == JointKind.Left)
            {
                offset = horizontal ? structuresData.OutSecHorMTTop : structuresData.OutSecVerMALeft;
            }
            else if (joint == JointKind.Bottom || joint == JointKind.TopRight || joint == JointKind.BottomRight || joint == JointKind.Right)
            {
                offset = horizontal ? structuresData.OutSecHorMTBottom : structuresData.OutSecVerMARight;
            }
            return offset;
        }

        /// <summary>
        /// Find the outermost sides that are reached before and after an edge
        /// </summary>
        private JointKind GetJointKind(List<Point> path, Point startPoint, Point endPoint)
        {
            // Searches backward from the point before the edge start. If index 0 is passed without
            // reaching an extreme side, the search restarts at the last point and walks back
            // toward the start.
            int index = path.FindIndex(x => x.Equals(startPoint));
            EdgeSide previousSide = GetEdgeSide(path, index, index - 1, -1);
            if (previousSide == EdgeSide.None)
                previousSide = GetEdgeSide(path, index, path.Count - 1, -1);

            // Searches forward from the point after the edge end, wrapping to index 0 when the end
            // of the list is reached.
            index = path.FindIndex(x => x.Equals(endPoint));
            EdgeSide nextSide = GetEdgeSide(path, index, index + 1, 1);
            if (nextSide == EdgeSide.None)
                nextSide = GetEdgeSide(path, index, 0, 1);

            JointKind joint = JointKind.None;
            if (previousSide != EdgeSide.None && nextSide != EdgeSide.None)
            {
                // When both walks reach the same side the joint is that side. Otherwise it is a
                // corner, or None for opposite sides.
                if (previousSide == nextSide)
                {
                    joint = GetJointKind(previousSide);
                }
                else
                {
                    joint = GetJointKind(previousSide, nextSide);
                }
            }
            return joint;
        }

        /// <summary>
        /// Maps one side to the joint of the same name and maps None to None.
        /// </summary>
        private JointKind GetJointKind(EdgeSide side)
        {
            JointKind joint = JointKind.None;
            switch (side)
            {
                case EdgeSide.Top:
                    joint = JointKind.Top;
                    break;
                case EdgeSide.Bottom:
                    joint = JointKind.Bottom;
                    break;
                case EdgeSide.Left:
                    joint = JointKind.Left;
                    break;
                case EdgeSide.Right:
                    joint = JointKind.Right;
                    break;
            }
            return joint;
        }

        /// <summary>
        /// The order of the two sides does not matter. Opposite pairs and pairs containing None
        /// give None.
        /// </summary>
        private JointKind GetJointKind(EdgeSide firstSide, EdgeSide secondSide)
        {
            JointKind joint = JointKind.None;
            if ((firstSide == EdgeSide.Bottom && secondSide == EdgeSide.Left) || (firstSide == EdgeSide.Left && secondSide == EdgeSide.Bottom))
            {
                joint = JointKind.BottomLeft;
            }
            else if ((firstSide == EdgeSide.Bottom && secondSide == EdgeSide.Right) || (firstSide == EdgeSide.Right && secondSide == EdgeSide.Bottom))
            {
                joint = JointKind.BottomRight;
            }
            else if ((firstSide == EdgeSide.Top && secondSide == EdgeSide.Left) || (firstSide == EdgeSide.Left && secondSide == EdgeSide.Top))
            {
                joint = JointKind.TopLeft;
            }
            else if ((firstSide == EdgeSide.Top && secondSide == EdgeSide.Right) || (firstSide == EdgeSide.Right && secondSide == EdgeSide.Top))
            {
                joint = JointKind.TopRight;
            }
            return joint;
        }

        /// <summary>
        /// Walk the contour from the start index by the step until a point on an outermost side is found
        /// </summary>
        private EdgeSide GetEdgeSide(List<Point> path, int stopIndex, int startIndex, int step)
        {
            // The extremes are recomputed from the whole path on every call.
            double maxZ = path.Max(p => p.Z);
            double minZ = path.Min(p => p.Z);
            double maxX = path.Max(p => p.X);
            double minX = path.Min(p => p.X);
            EdgeSide side = EdgeSide.None;

            // The walk stops at a list bound, at stopIndex, or at the first point on an extreme.
            // Top and Bottom are checked before Left and Right, so a corner point counts as Top or
            // Bottom.
            for (int index = startIndex; index >= 0 && index < path.Count && index != stopIndex && side == EdgeSide.None; index += step)
            {
                if (Compare.EQ(path[index].Z, maxZ))
                    side = EdgeSide.Top;
                else if (Compare.EQ(path[index].Z, minZ))
                    side = EdgeSide.Bottom;
                else if (Compare.EQ(path[index].X, maxX))
                    side = EdgeSide.Left;
                else if (Compare.EQ(path[index].X, minX))
                    side = EdgeSide.Right;
            }
            return side;
        }

        /// <summary>
        /// Get offset of a door edge by door configurations
        /// </summary>
        private double GetDoorOffset(List<List<Point>> doors, Point startPoint, Point endPoint, double level)
        {
            // The door index is the position of this door's list, sorted by descending lowest X,
            // and selects the entry in the parsed settings.
            List<Point> door = doors.Find(x => x.Contains(startPoint) && x.Contains(endPoint));
            int doorIndex = doors.FindIndex(x => x.Equals(door));
            // levelPoints are the door's points at the contour's lowest Z, the floor level of the
            // door. Its X extremes mark the two jambs.
            List<Point> levelPoints = doors[doorIndex].FindAll(p => Compare.EQ(p.Z, level));
            double maxX = levelPoints.Max(p => p.X);
            double minX = levelPoints.Min(p => p.X);
            bool atLevel = Compare.EQ(level, startPoint.Z) || Compare.EQ(level, endPoint.Z);

            List<double> offsets;
            // An edge touching floor level at the door's smallest X uses the bottom-right list,
            // and one at its largest X uses the bottom-left list. Every other door edge uses the
            // top list.
            if ((Compare.EQ(startPoint.X, minX) || Compare.EQ(endPoint.X, minX)) && atLevel)
            {
                offsets = ModelPlugin.ParseOpeningList(structuresData.DoorBottRightString);
            }
            else if ((Compare.EQ(startPoint.X, maxX) || Compare.EQ(endPoint.X, maxX)) && atLevel)
            {
                offsets = ModelPlugin.ParseOpeningList(structuresData.DoorBottLeftString);
            }
            else
            {
                offsets = ModelPlugin.ParseOpeningList(structuresData.DoorTopString);
            }

            // Doors beyond the configured entries reuse the last one. Example: a parsed list with
            // two values gives the third door the second value.
            if (doorIndex > offsets.Count - 1)
                doorIndex = offsets.Count - 1;

            return offsets[doorIndex];
        }

        /// <summary>
        /// Set inner offsets on the edges of a hole
        /// </summary>
        /// <param name="path">Hole points</param>
        /// <param name="holeIndex">Position of the hole</param>
        /// <returns>Offset for each edge</returns>
        private List<double> SetInOffsets(List<Point> path, int holeIndex)
        {
            List<double> offsets = new List<double>();

            // minPoint and maxPoint track the lowest and highest Z. minZPoint and maxZPoint,
            // whatever their names, track the smallest and largest X.
            Point minPoint = path[0];
            Point maxPoint = path[0];
            foreach (Point t in path)
            {
                if (minPoint.Z > t.Z)
                    minPoint = t;

                if (maxPoint.Z < t.Z)
                    maxPoint = t;
            }
            Point maxZPoint = path[0];
            Point minZPoint = path[0];
            
            foreach (Point t in path)
            {
                if (minZPoint.X > t.X)
                    minZPoint = t;
                if (maxZPoint.X < t.X)
                    maxZPoint = t;
            }

            // These midpoints split the hole into halves. Example: a hole from Z 1000 to 2200 has
            // its middle at 1600.
            double min = minPoint.Z + (maxPoint.Z - minPoint.Z) / 2;
            double middleX = minZPoint.X + (maxZPoint.X - minZPoint.X) / 2;

            for (int scanPos = 0; scanPos < path.Count; scanPos++)
            {
                Point highest = path[scanPos];
                Point other;
                if (scanPos == path.Count - 1)
                {
                    other = path[0];
                }
                else
                {
                    other = path[scanPos + 1];
                }

                List<double> posOffs;

                // Look for edge positions: horizontal edges in the upper or lower half, 
                // vertical edges in the right or left half, 
                // set offsets by data configurations from plugin
                if (Compare.EQ(highest.Z, other.Z))
                {
                    // A horizontal edge above the middle Z takes HorOpAtBottomString. An edge at
                    // or below the middle takes HorOpAtTopString, because the comparison is
                    // strict.
                    if (Compare.LT(min, highest.Z))
                    {
                        posOffs = ModelPlugin.ParseOpeningList(structuresData.HorOpAtBottomString);
                    }
                    else
                    {
                        posOffs = ModelPlugin.ParseOpeningList(structuresData.HorOpAtTopString);
                    }
                }
                else if (Compare.EQ(highest.X, other.X))
                {
                    // A vertical edge with X above the middle X takes VerOpAtRightString, and one
                    // at or below it takes VerOpAtLeftString.
                    if (Compare.LT(middleX, highest.X))
                    {
                        posOffs = ModelPlugin.ParseOpeningList(structuresData.VerOpAtRightString);
                    }
                    else
                    {
                        posOffs = ModelPlugin.ParseOpeningList(structuresData.VerOpAtLeftString);
                    }
                }
                else
                {
                    // Inclined edges get one value, so the clamp below gives every hole that same
                    // value.
                    posOffs = new List<double>();
                    posOffs.Add(structuresData.InclinedLineInOp);
                }

                // Use the last setting for further holes
                int settingIndex = holeIndex;
                // Example: a parsed list with three values gives holeIndex 5 the third value.
                if (settingIndex > posOffs.Count - 1)
                    settingIndex = posOffs.Count - 1;

                offsets.Add(posOffs[settingIndex]);
            }
            return offsets;
        }
        #endregion

        #region Scan wall methods

        /// <summary>
        /// Move all points to zero Y axis
        /// </summary>
        /// <param name="shapePolys"></param>
        private void MoveWallIn0Axis(ArrayList shapePolys)
        {
            // Each entry is an ArrayList of Points, and the Points are changed in place.
            foreach (ArrayList arl in shapePolys)
            {
                foreach (Point p in arl)
                {
                    p.Y = 0;
                }
            }
        }

        /// <summary>
        /// Get outline face points, if wall is flatten
        /// </summary>
        /// <param name="sol"></param>
        /// <returns></returns>
        private ArrayList GetFlatFacePoints(Solid sol)
        {
            // The outline is taken from the face whose vertices have the highest mean Y.
            List<FaceToScan> faces = FillFaceToScanListWithLists(sol);
            FaceToScan average = faces.Find(x => x.Average == faces.Max(z => z.Average));
            ArrayList newArray = new ArrayList();

            FillFaceToScanListWithPolygon(average);
            // The outline goes first, then the openings, matching what
            // SeparateArlistByPolygonOrientation expects.
            newArray.Add(average.FaceLoop);

            newArray.AddRange(average.Openings);
            return newArray;
        }

        /// <summary>
        /// Fill polygon holder, remove Y axis coords and set point orientation to clockwise and counter clockwise
        /// </summary>
        /// <param name="a"></param>
        private void FillFaceToScanListWithPolygon(FaceToScan a)
        {
            Polygon onePolygon = new Polygon();
            onePolygon.Points = new ArrayList();
                foreach (Point v in a.FaceLoop)
                {
                    // The orientation test uses a 2D copy with X and Z as plane coordinates. Only
                    // the original loops are reversed.
                    onePolygon.Points.Add(new Point(v.X, v.Z));
                }

                // The outline is reversed when the test returns false and each opening is reversed
                // when it returns true. The outline and openings therefore end with opposite
                // orientations, which the contour-and-hole split relies on.
                if (!PolygonOperation.GetPolygonOrientation(onePolygon))
                   a.FaceLoop.Reverse();

                foreach (ArrayList openPath in a.Openings)
                {
                    onePolygon.Points = new ArrayList();
                    foreach (Point v in openPath)
                    {
                        onePolygon.Points.Add(new Point(v.X, v.Z));
                    }
                    if (PolygonOperation.GetPolygonOrientation(onePolygon))
                        openPath.Reverse();
                }
        }

        /// <summary>
        /// Get polygon from enumarator, to work without enumerator outState
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private List<FaceToScan> FillFaceToScanListWithLists(Solid body)
        {
            try
            {
                FaceToScan faceToScan;

                ArrayList open;
                Point vertex = null;
                int faceFirst;

                List<FaceToScan> facePolys = new List<FaceToScan>();
                // For each face, the first non-null loop becomes FaceLoop and later loops become
                // Openings. Null faces, loops and vertices are skipped.
                FaceEnumerator faceEnumerator = body.GetFaceEnumerator();

                while (faceEnumerator.MoveNext())
                {
                    Face face = faceEnumerator.Current;
                    if (face == null)
                        continue;

                    faceToScan = new FaceToScan();
                    faceFirst = 0;

                    LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
                    while (loopEnumerator.MoveNext())
                    {
                        Loop loop = loopEnumerator.Current;
                        open = new ArrayList();

                        if (loop == null)
                            continue;

                        VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                        while (vertexEnumerator.MoveNext())
                        {
                            vertex = vertexEnumerator.Current;
                            if (vertex == null)
                                continue;

                            if (faceFirst == 0)
                            {
                                faceToScan.FaceLoop.Add(vertex);
                            }
                            else
                            {
                                open.Add(vertex);
                            }
                        }
                        // The face's Average is the mean Y of its outline vertices, which
                        // GetFlatFacePoints uses to pick a face.
                        if (faceFirst == 0)
                        {
                            // Set mean value
                            faceToScan.Average = 0;
                            foreach (Point point in faceToScan.FaceLoop)
                            {
                                faceToScan.Average += point.Y;
                            }
                            faceToScan.Average = faceToScan.Average / faceToScan.FaceLoop.Count;
                        }
                        else
                        {
                            faceToScan.Openings.Add(open);
                        }

                        // faceFirst counts loops read so far, so only the first loop of a face
                        // fills FaceLoop.
                        faceFirst++;
                    }

                    facePolys.Add(faceToScan);
                }

                return facePolys;
            }
            catch (Exception)
            {
                // Any exception during enumeration makes the method return null instead of a
                // partial list.
                return null;
            }
        }
        
        #endregion

        #region Find windows methods

        /// <summary>
        /// Grouping window points by height
        /// </summary>
        /// <param name="windowPoints"></param>
        /// <param name="minZ"></param>
        /// <returns></returns>
        private List<List<Point>> GroupWindowPoints(List<Point> windowPoints, double minZ)
        {
            // Each pass takes the section from the first lowest-level point to the second,
            // inclusive, as one door and removes it from the input list. Passes stop when fewer
            // than four points remain. Example: Z values 0, 2100, 2100, 0, 0, 2100, 2100, 0 give
            // two doors of four points each.
            List<List<Point>> groupedPoints = new List<List<Point>>();
            while (windowPoints.Count >= 4)
            {
                    int tmpStartPos = -1, tmpEndPos = -1;
                List<Point> onlyWindowPoints = new List<Point>();
                    for (int p = 0; p < windowPoints.Count; p++)
                    {
                        // The name says top, but the test is for the lowest level passed in.
                        bool isPositonOnTop = Compare.EQ(windowPoints[p].Z, minZ);
                        if (!isPositonOnTop)
                            continue;

                        if (tmpStartPos == -1)
                            tmpStartPos = p;
                        else if (tmpEndPos == -1)
                            tmpEndPos = p;
                    }

                    for (int x = tmpStartPos; x <= tmpEndPos; x++)
                    {
                        onlyWindowPoints.Add(windowPoints[x]);
                    }
                    windowPoints.RemoveRange(tmpStartPos, onlyWindowPoints.Count);
                groupedPoints.Add(onlyWindowPoints);
            }
            return groupedPoints;
        }

        #endregion


        #region Wall data methods

        /// <summary>
        /// Separate the outer contours from the holes by polygon orientation
        /// </summary>
        /// <param name="scannedPolygons"></param>
        /// <param name="partCs"></param>
        /// <param name="fullPolygon"></param>
        /// <param name="resultPath"></param>
        private void SeparateArlistByPolygonOrientation(ArrayList scannedPolygons, CoordinateSystem partCs,
                                                        out ArrayList fullPolygon, out List<List<Point>> resultPath)
        {
            // The first path's orientation defines contours. Paths with the same orientation join
            // fullPolygon, and paths with the opposite orientation become holes as point lists.
            // Empty input gives two empty results.
            SetPlane activePlane = new SetPlane(currentModel);
            fullPolygon = new ArrayList();
            resultPath = new List<List<Point>>();

            Polygon polyTemp = new Polygon();

            activePlane.AddArrayList(scannedPolygons);
            activePlane.Begin(partCs);

            // Paths with the orientation of the first path are contours, the others are holes.
            if (scannedPolygons.Count > 0)
            {
                fullPolygon.Add(scannedPolygons[0]);
                polyTemp.Points = scannedPolygons[0] as ArrayList;
                bool contourOrientation = PolygonOperation.GetPolygonOrientation(polyTemp);

                for (int pos = 1; pos < scannedPolygons.Count; pos++)
                {
                    polyTemp = new Polygon();
                    polyTemp.Points = scannedPolygons[pos] as ArrayList;
                    if (contourOrientation == PolygonOperation.GetPolygonOrientation(polyTemp))
                    {
                        fullPolygon.Add(scannedPolygons[pos]);
                    }
                    else
                    {
                        resultPath.Add(Geo.ConvertListPointsFromPolygon(polyTemp));
                    }
                }
            }

            activePlane.AddList(resultPath);
            activePlane.End();
        }

        /// <summary>
        /// Set the bricks configuration data
        /// </summary>
        /// <param name="layer"></param>
        private void SetBrickData(BrickLayerData layer)
        {
            // Any layer whose name differs from the upper name gets the bottom settings.
            bool layerType = layer.Layer.Equals(BrickConstants.upperLayerName);
            if (layerType)
            {
                layer.Width = structuresData.UpperWidth;
                layer.Heigth = structuresData.UpperHeight;
                layer.Length = structuresData.UpperLength;
                layer.MortarHeight = structuresData.MortarHeight1;
                layer.MortarWidth = structuresData.MortarWidth1;
                layer.LeftSmallBrickLength = structuresData.BrickPartLength1;
                layer.RightSmallBrickLength = structuresData.RightTopPart;
                layer.Material = structuresData.UpperMaterial;
                layer.CornerBrickName = structuresData.CorBrickNameTop;
                layer.BrickName = structuresData.BrickNameTop;
                layer.LeftBrickShape = structuresData.LeftTopCoComBox;
                layer.RightBrickShape = structuresData.RiTopCoComBox;

                // For the upper layer, a KindOfSurface of 3 or 4 takes its bond from
                // BrickType1Advanced. The bottom layer always uses BrickType2.
                if (structuresData.KindOfSurface == 3 || structuresData.KindOfSurface == 4)
                {
                    layer.BrickType = (Layout.BrickBond)structuresData.BrickType1Advanced;
                }
                else
                {
                    layer.BrickType = (Layout.BrickBond)structuresData.BrickType1;
                }
            }
            else
            {
                layer.Width = structuresData.BottomWidth;
                layer.Heigth = structuresData.BottomHeight;
                layer.Length = structuresData.BottomLength;
                layer.MortarHeight = structuresData.MortarHeight2;
                layer.MortarWidth = structuresData.MortarWidth2;
                layer.LeftSmallBrickLength = structuresData.BrickPartLength2;
                layer.RightSmallBrickLength = structuresData.RightBottPart;
                layer.Material = structuresData.BottomMaterial;
                layer.CornerBrickName = structuresData.CorBrickNameBot;
                layer.BrickName = structuresData.BrickNameBottom;
                layer.LeftBrickShape = structuresData.LeftBotCoComBox;
                layer.RightBrickShape = structuresData.RiBotCoComBox;
                layer.BrickType = (Layout.BrickBond)structuresData.BrickType2;
            }
        }

        #endregion

        /// <summary>
        /// The extreme sides reached before and after an edge, as one side or as a corner when they
        /// differ.
        /// </summary>
        private enum JointKind
        {
            None = 0,
            Top = 1,
            Bottom = 2,
            Left = 3,
            Right = 4,
            TopLeft = 5,
            BottomLeft = 6,
            TopRight = 7,
            BottomRight = 8,
        }

        /// <summary>
        /// An extreme of the contour. Left is the largest X and Right is the smallest X, as set in
        /// GetEdgeSide.
        /// </summary>
        private enum EdgeSide
        {
            None = 0,
            Top = 1,
            Bottom = 2,
            Left = 3,
            Right = 4,
        }
    }
}
