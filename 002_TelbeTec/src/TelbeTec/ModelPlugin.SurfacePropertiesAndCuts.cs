/*
 * Builds and cuts brick layouts on a wall part from the two layers (upper and lower) configured in
 * structuresData. ApplySurfaceProperties copies one layer's settings into a SurfaceTreatment's
 * user properties, using ParseDimension to pack color text into one number.
 * GetSectionIntersections, ClipSolidPoints and FindContainingIndex work on point sets taken from
 * the part's solid at baseHeight. ApplyBrickOperations sends each keyed point group to a placement
 * routine, and CutBricksWithTreatment cuts the brick lists with a treatment. These methods share
 * the instance state structuresData, referencePoint, baseHeight, wallLimits, wallSide,
 * brickDirection, FaceIndex and the two brick lists, which must be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Distance = Tekla.Structures.Geometry3d.Distance;
using Tekla.Structures.Datatype;
using pelnovel;
using System.Collections;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// 根据参考点计算起止位置处砖块的偏移量
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="endX"></param>
        /// <param name="brickLength"></param>
        /// <param name="jointWidth"></param>
        /// <param name="startOffset"></param>
        /// <param name="endOffset"></param>
        private void CalculateBrickOffsets(double startX, double endX, double brickLength, double jointWidth, out double startOffset, out double endOffset) {
            // The bricks repeat every brickLength + jointWidth, measured from referencePoint.X,
            // and each offset is the remainder of a distance within that period. C# % keeps the
            // sign of the dividend, so distances are taken in the direction that keeps them
            // positive where possible. Example: brickLength 200, joint 10, period 210, ref 0,
            // startX 500, endX 1000 gives startOffset 500%210-10 = 70 and endOffset 200-1000%210 =
            // 200-160 = 40.
            if(pelnovel.Compare.LE(referencePoint.X, endX)) {
                startOffset = (startX - referencePoint.X)%(brickLength + jointWidth);
                startOffset = startOffset - jointWidth;
                endOffset = endX - referencePoint.X;
                endOffset = endOffset%(brickLength + jointWidth);
                endOffset = brickLength - endOffset;
            } else {
                // The reference point is past endX, so endOffset is the remainder of the distance
                // back from the reference point to endX and is not subtracted from brickLength.
                if(pelnovel.Compare.LT(referencePoint.X, startX)) {
                    startOffset = (startX - referencePoint.X)%(brickLength + jointWidth);
                    startOffset = startOffset - jointWidth;
                    endOffset = (referencePoint.X - endX)%(brickLength + jointWidth);
                } else {
                    // The reference point lies at or after startX here, so the start remainder is
                    // measured backwards and turned into the part of a brick that is left: e.g.
                    // ref 300, startX 0, period 210, brick 200 gives 200 - 300%210 = 110.
                    startOffset = (referencePoint.X - startX)%(brickLength + jointWidth);
                    startOffset = brickLength - startOffset;
                    endOffset = (referencePoint.X - endX)%(brickLength + jointWidth);
                }
            }
        }
        /// <summary>
        /// 配置存数据库上部层和下部层表面处理属性
        /// </summary>
        /// <param name="isUpperLayer"></param>
        /// <param name="surfaceTreatment"></param>
        /// <param name="treatmentName"></param>
        private void ApplySurfaceProperties(bool isUpperLayer, SurfaceTreatment surfaceTreatment, string treatmentName) {
            Nullable<double> mortarColor = null, tileColor = null;
            string heightText, lengthText, widthText;
            double width, height, length, mortarHeight, mortarWidth, brickPartLength, rightPart;
            int brickType;
            string layerName;
            int leftCornerIndex, rightCornerIndex;
            string brickName;
            string cornerBrickName;
            // Every per-layer value is chosen in one branch so that the block of SetUserProperty
            // calls below can be shared by both layers.
            if(isUpperLayer) {
                heightText = structuresData.UpperHeight.ToString();
                lengthText = structuresData.UpperLength.ToString();
                widthText = structuresData.UpperWidth.ToString();
                width = structuresData.UpperWidth;
                height = structuresData.UpperHeight;
                length = structuresData.UpperLength;
                mortarHeight = structuresData.MortarHeight1;
                mortarWidth = structuresData.MortarWidth1;
                brickPartLength = structuresData.BrickPartLength1;
                rightPart = structuresData.RightTopPart;
                brickType = structuresData.BrickType1;
                layerName = "layer1";
                leftCornerIndex = structuresData.LeftTopCoComBox;
                rightCornerIndex = structuresData.RiTopCoComBox;
                brickName = structuresData.BrickNameTop;
                cornerBrickName = structuresData.CorBrickNameTop;
                // The colors are parsed only when the text is non-empty; otherwise they stay null
                // and the DReal and FReal properties are never written.
                if(structuresData.TopTileColor!=string.Empty) {
                    tileColor = ParseDimension(tileColor, structuresData.TopTileColor.Trim());
                }
                if(structuresData.TopMortarColor!=string.Empty) {
                    mortarColor = ParseDimension(mortarColor, structuresData.TopMortarColor.Trim());
                }
                // Indexes 0 to 5 map to a finish name in AText; any other index leaves AText unset
                // on the treatment.
                switch(structuresData.TopSurfaceTrName) {
                    case 0 :
                        surfaceTreatment.SetUserProperty("AText", "Polishing");
                        break;
                    case 1 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_250");
                        break;
                    case 2 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_500");
                        break;
                    case 3 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_750");
                        break;
                    case 4 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_1000");
                        break;
                    case 5 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_1250");
                        break;
                }
            } else {
                heightText = structuresData.BottomHeight.ToString();
                lengthText = structuresData.BottomLength.ToString();
                widthText = structuresData.BottomWidth.ToString();
                width = structuresData.BottomWidth;
                height = structuresData.BottomHeight;
                length = structuresData.BottomLength;
                mortarHeight = structuresData.MortarHeight2;
                mortarWidth = structuresData.MortarWidth2;
                brickPartLength = structuresData.BrickPartLength2;
                rightPart = structuresData.RightBottPart;
                brickType = structuresData.BrickType2;
                layerName = "layer2";
                leftCornerIndex = structuresData.LeftBotCoComBox;
                rightCornerIndex = structuresData.RiBotCoComBox;
                brickName = structuresData.BrickNameBottom;
                cornerBrickName = structuresData.CorBrickNameBot;
                if(structuresData.BotTileColor!=string.Empty) {
                    tileColor = ParseDimension(tileColor, structuresData.BotTileColor.Trim());
                }
                if(structuresData.BotMortarColor!=string.Empty) {
                    mortarColor = ParseDimension(mortarColor, structuresData.BotMortarColor.Trim());
                }
                switch(structuresData.BotSurfaceTrName) {
                    case 0 :
                        surfaceTreatment.SetUserProperty("AText", "Polishing");
                        break;
                    case 1 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_250");
                        break;
                    case 2 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_500");
                        break;
                    case 3 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_750");
                        break;
                    case 4 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_1000");
                        break;
                    case 5 :
                        surfaceTreatment.SetUserProperty("AText", "Tooled_1250");
                        break;
                }
            }
            // The same dimensions go in twice, as text (BText, MText, NText) and as numbers
            // (BReal, MReal, AReal).
            surfaceTreatment.SetUserProperty("BText", heightText);
            surfaceTreatment.SetUserProperty("MText", lengthText);
            surfaceTreatment.SetUserProperty("NText", widthText);
            surfaceTreatment.SetUserProperty("SText", treatmentName);
            surfaceTreatment.SetUserProperty("AReal", width);
            surfaceTreatment.SetUserProperty("BReal", height);
            surfaceTreatment.SetUserProperty("MReal", length);
            surfaceTreatment.SetUserProperty("SReal", mortarHeight);
            surfaceTreatment.SetUserProperty("TReal", mortarWidth);
            surfaceTreatment.SetUserProperty("UReal", brickPartLength);
            surfaceTreatment.SetUserProperty("NReal", rightPart);
            surfaceTreatment.SetUserProperty("AInteger", brickType);
            surfaceTreatment.SetUserProperty("BInteger", layerName);
            // Two property names come from TextResources lookups rather than literals; their
            // values are the shared brickDirection and FaceIndex.
            surfaceTreatment.SetUserProperty(TextResources.LookUpString(20608), brickDirection);
            surfaceTreatment.SetUserProperty(TextResources.LookUpString(20652), FaceIndex);
            surfaceTreatment.SetUserProperty("MInteger", leftCornerIndex);
            surfaceTreatment.SetUserProperty("NInteger", rightCornerIndex);
            surfaceTreatment.SetUserProperty("CText", brickName);
            surfaceTreatment.SetUserProperty("CCorText", cornerBrickName);
            // Each color write has its own try, so a failure on the tile color is shown as a
            // prompt and does not stop the mortar color from being written.
            if(tileColor.HasValue) {
                try {
                    surfaceTreatment.SetUserProperty("DReal", tileColor.Value);
                } catch(Exception ex) {
                    Operation.DisplayPrompt(ex.Message);
                }
            }
            if(mortarColor.HasValue) {
                try {
                    surfaceTreatment.SetUserProperty("FReal", mortarColor.Value);
                } catch(Exception ex) {
                    Operation.DisplayPrompt(ex.Message);
                }
            }
        }
        /// <summary>
        /// 获取表面处理颜色值并转换成double类型
        /// </summary>
        /// <param name="colorValue"></param>
        /// <param name="colorText"></param>
        /// <returns></returns>
        private static Nullable<double> ParseDimension(Nullable<double> colorValue, string colorText) {
            // The number of spaces that CountChar reports selects the format: one, two or three
            // numbers packed as red*65536 + green*256 + blue.
            switch(CountChar(colorText, ' ')) {
                // A single number is taken as the red channel only: "255" gives 255*65536 =
                // 16711680.
                case 0 :
                    try {
                        colorValue = Convert.ToDouble(colorText);
                        colorValue = colorValue*65536.0;
                    } catch(Exception ex) {
                        // If parsing fails, the prompt is shown and the colorValue passed in is
                        // returned unchanged.
                        Operation.DisplayPrompt(ex.Message);
                    }
                    break;
                // Two numbers are red and green: "255 128" gives 16711680 + 32768 = 16744448.
                case 1 :
                    try {
                        double red = Convert.ToDouble(colorText.Substring(0, colorText.IndexOf(" ")));
                        double green = Convert.ToDouble(colorText.Substring(colorText.IndexOf(" ")+1));
                        colorValue = red*65536.0 + green*256.0;
                    } catch(Exception ex) {
                        Operation.DisplayPrompt(ex.Message);
                    }
                    break;
                // Three numbers are red, green and blue: "1 2 3" gives 65536 + 512 + 3 = 66051.
                // The green substring runs from after the first space up to and including the last
                // space.
                case 2 :
                    try {
                        int firstSpace = colorText.IndexOf(" ");
                        int lastSpace = colorText.LastIndexOf(" ");
                        double red = Convert.ToDouble(colorText.Substring(0, firstSpace));
                        double green = Convert.ToDouble(colorText.Substring(firstSpace+1, lastSpace-firstSpace));
                        double blue = Convert.ToDouble(colorText.Substring(lastSpace+1));
                        colorValue = red*65536.0 + green*256.0 + blue;
                    } catch(Exception ex) {
                        Operation.DisplayPrompt(ex.Message);
                    }
                    break;
                // Three or more spaces are not a recognized format, so null is returned and the
                // caller writes no color.
                default :
                    colorValue = null;
                    break;
            }
            return colorValue;
        }
        /// <summary>
        /// 按基准高度截取轮廓离散点列表
        /// </summary>
        /// <param name="part"></param>
        /// <param name="points"></param>
        /// <param name="clippedPoints"></param>
        /// <param name="pointGroups"></param>
        /// <param name="keepAbove"></param>
        /// <returns></returns>
        private bool ClipSolidPoints(Part part, ArrayList points, ref ArrayList clippedPoints, Dictionary<int, ArrayList>[] pointGroups, bool keepAbove) {
            Solid solid = part.GetSolid();
            // previousIndex and nextIndex walk the list as a closed ring: they start at the last
            // element and at element 1, and each wraps to 0 at the end.
            int previousIndex = points.Count - 1;
            int nextIndex = 1;
            int crossingCount = 0;
            double level = baseHeight;
            clippedPoints = new ArrayList();
            // The keepAbove branch keeps the part of the loop at or above baseHeight, and its
            // return value reports the corner test instead of the crossing count.
            if(keepAbove) {
                ArrayList foundPoints = null, groupPoints = new ArrayList();
                // Group key 6 of the first dictionary is scanned for a point exactly (distance
                // 0.0) at the wall's maximum length and height, with Y taken from the group's
                // first point.
                pointGroups[0].TryGetValue(6, out foundPoints);
                groupPoints.AddRange(foundPoints);
                bool reachesCorner = false;
                if(groupPoints!=null&&groupPoints.Count>0) {
                    Point cornerPoint = new Point(wallLimits.MaximumLength, ((Point)groupPoints[0]).Y, wallLimits.MaximumHeight);
                    foreach(Point groupPoint in groupPoints) {
                        if(Distance.PointToPoint(groupPoint, cornerPoint)==0.0) {
                            reachesCorner = true;
                            break;
                        }
                    }
                }
                // Point copies are made each time, so points added to clippedPoints are new
                // objects and the input list is never changed.
                for(int index = 0; index<points.Count; index++) {
                    Point current = new Point();
                    CopyPoint((Point)points[index], ref current);
                    Point previous = new Point();
                    CopyPoint((Point)points[previousIndex], ref previous);
                    Point next = new Point();
                    CopyPoint((Point)points[nextIndex], ref next);
                    // A kept point is padded with points at baseHeight where the loop rises from a
                    // neighbor at or below the level. The inserted point keeps the neighbor's X
                    // and Y and is not interpolated: level 100, previous (0,0,50), current
                    // (0,0,200) gives (0,0,100) placed before current.
                    if(pelnovel.Compare.GE(current.Z, level)) {
                        clippedPoints.Add(current);
                        if(pelnovel.Compare.GT(current.Z, previous.Z)&&pelnovel.Compare.LE(previous.Z, level)) {
                            clippedPoints.Insert(clippedPoints.Count-1, new Point(previous.X, previous.Y, level));
                            crossingCount++;
                        }
                        // Where the loop falls from current down to a next point at or below the
                        // level, the projected point is added after current, so the order around
                        // the loop is kept.
                        if(pelnovel.Compare.GT(current.Z, next.Z)&&pelnovel.Compare.LE(next.Z, level)) {
                            clippedPoints.Add(new Point(next.X, next.Y, level));
                            crossingCount++;
                        }
                    }
                    // The neighbor indexes move forward together with index, so on each pass they
                    // stay one behind and one ahead of it.
                    nextIndex++;
                    previousIndex++;
                    if(nextIndex>=points.Count) {
                        nextIndex = 0;
                    }
                    if(previousIndex>=points.Count) {
                        previousIndex = 0;
                    }
                }
                // The crossings counted in this branch do not affect the result; only
                // reachesCorner is returned.
                return reachesCorner;
            }
            // Mirrors the branch above for the part at or below baseHeight, with the comparisons
            // reversed: points are kept when Z <= level and padded where a neighbor rises to or
            // above it.
            for(int index = 0; index<points.Count; index++) {
                Point current = new Point();
                CopyPoint((Point)points[index], ref current);
                Point previous = new Point();
                CopyPoint((Point)points[previousIndex], ref previous);
                Point next = new Point();
                CopyPoint((Point)points[nextIndex], ref next);
                if(pelnovel.Compare.LE(current.Z, level)) {
                    clippedPoints.Add(current);
                    if(pelnovel.Compare.LT(current.Z, previous.Z)&&pelnovel.Compare.GE(previous.Z, level)) {
                        clippedPoints.Insert(clippedPoints.Count-1, new Point(previous.X, previous.Y, level));
                        crossingCount++;
                    }
                    if(pelnovel.Compare.LT(current.Z, next.Z)&&pelnovel.Compare.GE(next.Z, level)) {
                        clippedPoints.Add(new Point(next.X, next.Y, level));
                        crossingCount++;
                    }
                }
                nextIndex++;
                previousIndex++;
                if(nextIndex>=points.Count) {
                    nextIndex = 0;
                }
                if(previousIndex>=points.Count) {
                    previousIndex = 0;
                }
            }
            // A single band cut at one level gives two crossings. A count above 2 means the loop
            // crosses the level more than once each way, and false is returned, though
            // clippedPoints is still filled.
            if(crossingCount>2) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 用表面处理对上层或下层砖块做布尔切割
        /// </summary>
        /// <param name="surfaceTreatment"></param>
        /// <param name="useTypeOneList"></param>
        private void CutBricksWithTreatment(SurfaceTreatment surfaceTreatment, bool useTypeOneList) {
            // Cuts are made only when CutOutBricks is 0 and a treatment exists; any other setting
            // leaves the bricks uncut.
            int cutOutBricks = structuresData.CutOutBricks;
            if (cutOutBricks == 0) {
                if(surfaceTreatment==null) {
                    return;
                }
                {
                    // useTypeOneList chooses BrickListType1 or BrickListType2, and every brick in
                    // it that HasVolume accepts gets its own boolean cut with the treatment as
                    // father.
                    List<Beam> bricks = useTypeOneList?BrickListType1:BrickListType2;
                    for (int index = 0; index < bricks.Count; index++) {
                        Beam brick = bricks[index];
                        if(HasVolume(brick)) {
                            {
                                string originalClass = brick.Class;
                                // The brick's class is switched to a looked-up value while the cut
                                // is inserted, so the inserted operative part carries that class
                                // instead of the brick's own.
                                brick.Class = TextResources.LookUpString(27403);
                                BooleanPart booleanPart = null;
                                booleanPart = new BooleanPart();
                                booleanPart.Father = surfaceTreatment;
                                booleanPart.SetOperativePart(brick);
                                booleanPart.Insert();
                                // The original class is put back on the Beam object so that later
                                // code that uses this list sees its own class again.
                                brick.Class = originalClass;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取砖块铺贴垂直方向上表面的离散点集合
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        private ArrayList GetSectionIntersections(Part part) {
            Solid solid = part.GetSolid();
            // The scan line runs along X from the solid's maximum to its minimum at height
            // baseHeight. The Y taken from the coordinate system origin is overwritten just below.
            Point startPoint = new Point(solid.MaximumPoint.X, part.GetCoordinateSystem().Origin.Y, baseHeight);
            Point endPoint = new Point(solid.MinimumPoint.X, part.GetCoordinateSystem().Origin.Y, baseHeight);
            // wallSide 0 scans ScanPosition inside the maximum-Y face, and any other value scans
            // inside the minimum-Y face: max Y 300 and ScanPosition 20 give Y 280.
            if(wallSide==0) {
                startPoint.Y = solid.MaximumPoint.Y - structuresData.ScanPosition;
            }
            else {
                startPoint.Y = solid.MinimumPoint.Y + structuresData.ScanPosition;
            }
            endPoint.Y = startPoint.Y;
            // Both ends share one Y, so the line is parallel to X and the solid returns the points
            // where it crosses the part at that height.
            ArrayList intersections = solid.Intersect(startPoint, endPoint);
            return intersections;
        }
        /// <summary>
        /// 查找包含指定点的点集合的索引，未找到时返回0
        /// </summary>
        /// <param name="pointSets"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        internal static int FindContainingIndex(ArrayList pointSets, Point point) {
            // An index of 0 is returned both when the point is in the first set and when it is in
            // none, so callers cannot tell these two cases apart.
            int result = 0;
            {
                int index = 0;
                for(; index<pointSets.Count; index++) {
                    // Each entry is cast to ArrayList, and Contains compares by Point.Equals, so
                    // the match depends on how Point defines equality.
                    if((pointSets[index] as ArrayList).Contains(point)) {
                        result = index;
                        break;
                    }
                }
                return result;
            }
        }
        private void ApplyBrickOperations(Part part, ArrayList points, ref Dictionary<int, ArrayList>[] pointGroups) {
            // Each key from 1 to 8 picks one layout routine. Every routine is called twice, first
            // with true and then with false, and keys outside 1 to 8 are ignored.
            foreach(KeyValuePair<int, ArrayList> pair in pointGroups[0]) {
                int key = pair.Key;
                switch(key) {
                    case 1 :
                        // Calls for groups from pointGroups[0] pass true as the fourth argument;
                        // the same calls for pointGroups[1] below pass false.
                        LayCornerBrickRow(pair.Value, part, true, true, 0);
                        LayCornerBrickRow(pair.Value, part, false, true, 0);
                        break;
                    case 2 :
                        LayBrickRow(pair.Value, part, true, true, 0);
                        LayBrickRow(pair.Value, part, false, true, 0);
                        break;
                    case 3 :
                        PlaceBricks2(pair.Value, part, true, true, 0);
                        PlaceBricks2(pair.Value, part, false, true, 0);
                        break;
                    case 4 :
                        PlaceBrickCourseWithSides(pair.Value, part, true, true, 0);
                        PlaceBrickCourseWithSides(pair.Value, part, false, true, 0);
                        break;
                    case 5 :
                        PlaceBrickCourse(pair.Value, part, true, true, 0);
                        PlaceBrickCourse(pair.Value, part, false, true, 0);
                        break;
                    case 6 :
                        CreateBrickCuts(pair.Value, part, true, true, 0);
                        CreateBrickCuts(pair.Value, part, false, true, 0);
                        break;
                    case 7 :
                        PlaceBrickRow(pair.Value, part, true, true, 0);
                        PlaceBrickRow(pair.Value, part, false, true, 0);
                        break;
                    case 8 :
                        PlaceBricks(pair.Value, part, true, true, 0);
                        PlaceBricks(pair.Value, part, false, true, 0);
                        break;
                }
            }
            // The second dictionary is optional: when it is null only the first set of groups is
            // laid out.
            if(pointGroups[1]!=null) {
                foreach(KeyValuePair<int, ArrayList> entry in pointGroups[1]) {
                    int entryKey = entry.Key;
                    switch(entryKey) {
                        case 1 :
                            LayCornerBrickRow(entry.Value, part, true, false, 0);
                            LayCornerBrickRow(entry.Value, part, false, false, 0);
                            break;
                        case 2 :
                            LayBrickRow(entry.Value, part, true, false, 0);
                            LayBrickRow(entry.Value, part, false, false, 0);
                            break;
                        case 3 :
                            PlaceBricks2(entry.Value, part, true, false, 0);
                            PlaceBricks2(entry.Value, part, false, false, 0);
                            break;
                        case 4 :
                            PlaceBrickCourseWithSides(entry.Value, part, true, false, 0);
                            PlaceBrickCourseWithSides(entry.Value, part, false, false, 0);
                            break;
                        case 5 :
                            PlaceBrickCourse(entry.Value, part, true, false, 0);
                            PlaceBrickCourse(entry.Value, part, false, false, 0);
                            break;
                        case 6 :
                            CreateBrickCuts(entry.Value, part, true, false, 0);
                            CreateBrickCuts(entry.Value, part, false, false, 0);
                            break;
                        case 7 :
                            PlaceBrickRow(entry.Value, part, true, false, 0);
                            PlaceBrickRow(entry.Value, part, false, false, 0);
                            break;
                        case 8 :
                            PlaceBricks(entry.Value, part, true, false, 0);
                            PlaceBricks(entry.Value, part, false, false, 0);
                            break;
                    }
                }
            }
        }
    }
}
