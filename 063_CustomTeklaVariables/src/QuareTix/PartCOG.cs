/*
 * Finds a point for a part and returns a copy of it taken while a frame tied to the part's topmost
 * assembly is begun on a pelnovel.SetPlane. The point is either the part's COG_X/Y/Z report
 * properties or the centre of its raw solid's vertices. Both public methods select the part, climb
 * to the topmost assembly and register the point with the SetPlane. They then either read a frame
 * cached as OriginPlane_* user properties on that assembly's main part, or build one from the
 * bounding boxes of every part in the assembly tree and up to eight corner candidates around that
 * box. Every Begin on the SetPlane is closed by an End in the same method, and a built frame is
 * written back only when the queried part carries CONN_SMU.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace QuareTix
{
    /// <summary>
    /// Holds no state of its own: each public call makes a new Model and SetPlane, and the only
    /// data kept between calls is the OriginPlane_* user properties on main parts.
    /// </summary>
    public static class PartCOG
    {
        /// <summary>
        /// Returns (0,0,0) when the id does not select a Part. GetGrossCOGPosition reads and writes
        /// the same OriginPlane_* keys, so a frame stored by either method is reused by the other.
        /// </summary>
        public static Point GetCOGPosition(int objectId)
        {
            var model = new Model();
            Point returnPoint = new Point();
            var modelObject = model.SelectModelObject(new Tekla.Structures.Identifier(objectId));

            if (modelObject is Part part)
            {
                var mainAssembly = part.GetAssembly();
                // One SetPlane is shared by every helper called below; each helper pairs its own
                // Begin and End before returning, and this Begin and the later Begin(cutSystem)
                // are matched by the two End calls at the bottom.
                var tempView = new pelnovel.SetPlane(model);
                tempView.Begin();

                mainAssembly.Select();
                // The part's own assembly is replaced by the topmost one, so the frame and the
                // cached properties belong to the whole tree rather than to a subassembly.
                mainAssembly = GetOriginalAssembly(mainAssembly);

                mainAssembly.Select();
                Part mainPart = mainAssembly.GetMainPart() as Part;
                mainPart.Select();
                part.Select();
                double x = 0, y = 0, z = 0;
                part.GetReportProperty("COG_X", ref x);
                part.GetReportProperty("COG_Y", ref y);
                part.GetReportProperty("COG_Z", ref z);

                Point cogPosition = new Point(x, y, z);
                // The same Point object is later passed to SetCoordinateSystem as cog, where
                // CheckCornerPosition reads its Z as a score, and it is copied as the result at
                // the end.
                tempView.AddPoints(cogPosition);

                var cutSystem = new Tekla.Structures.Geometry3d.CoordinateSystem();
                string tempString = string.Empty;
                // The ref read fills cutSystem.Origin.X in place; when the property exists, the
                // else branch fills the other eight values, and when it is absent a frame is built
                // from the main part's coordinate system.
                if (!mainPart.GetUserProperty("OriginPlane_Origin_X", ref cutSystem.Origin.X))
                {
                    // The flag passed on sets how p3 is placed in SetCoordinateSystem: true when
                    // Compare.ZR holds for AxisX.Z, false when it fails for Z but holds for
                    // AxisX.X.
                    var coorSystem = mainPart.GetCoordinateSystem();
                    // A sloped main part whose AxisX has both a nonzero Z and a nonzero X component
                    // takes its frame along its length, as a level one does.
                    if (pelnovel.Compare.ZR(coorSystem.AxisX.Z)) cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, cogPosition, true);
                    else if (pelnovel.Compare.ZR(coorSystem.AxisX.X)) cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, cogPosition, false);
                    else cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, cogPosition, true);
                    // The frame is stored only when the queried part has a CONN_SMU user property,
                    // whose value is ignored; without it the frame is rebuilt on every call. Once
                    // stored, calls for any part under the same main part reuse it, even though
                    // the corner choice was scored with the point of the part that wrote it.
                    if (part.GetUserProperty("CONN_SMU", ref tempString))
                    {
                        mainPart.SetUserProperty("OriginPlane_Origin_X", cutSystem.Origin.X);
                        mainPart.SetUserProperty("OriginPlane_Origin_Y", cutSystem.Origin.Y);
                        mainPart.SetUserProperty("OriginPlane_Origin_Z", cutSystem.Origin.Z);
                        mainPart.SetUserProperty("OriginPlane_AxisX_X", cutSystem.AxisX.X);
                        mainPart.SetUserProperty("OriginPlane_AxisX_Y", cutSystem.AxisX.Y);
                        mainPart.SetUserProperty("OriginPlane_AxisX_Z", cutSystem.AxisX.Z);
                        mainPart.SetUserProperty("OriginPlane_AxisY_X", cutSystem.AxisY.X);
                        mainPart.SetUserProperty("OriginPlane_AxisY_Y", cutSystem.AxisY.Y);
                        mainPart.SetUserProperty("OriginPlane_AxisY_Z", cutSystem.AxisY.Z);
                    }
                }
                else
                {
                    // Reads the remaining eight values in the same layout they are written above:
                    // origin, then AxisX, then AxisY.
                    mainPart.GetUserProperty("OriginPlane_Origin_Y", ref cutSystem.Origin.Y);
                    mainPart.GetUserProperty("OriginPlane_Origin_Z", ref cutSystem.Origin.Z);
                    mainPart.GetUserProperty("OriginPlane_AxisX_X", ref cutSystem.AxisX.X);
                    mainPart.GetUserProperty("OriginPlane_AxisX_Y", ref cutSystem.AxisX.Y);
                    mainPart.GetUserProperty("OriginPlane_AxisX_Z", ref cutSystem.AxisX.Z);
                    mainPart.GetUserProperty("OriginPlane_AxisY_X", ref cutSystem.AxisY.X);
                    mainPart.GetUserProperty("OriginPlane_AxisY_Y", ref cutSystem.AxisY.Y);
                    mainPart.GetUserProperty("OriginPlane_AxisY_Z", ref cutSystem.AxisY.Z);
                }

                // cogPosition was handed to AddPoints earlier, and the copy is taken after
                // Begin(cutSystem) but before the two End calls, so it holds whatever value the
                // point has while cutSystem is begun; keep that order when editing.
                tempView.Begin(cutSystem);
                returnPoint = new Point(cogPosition);
                tempView.End();
                tempView.End();
            }

            return returnPoint;
        }

        /// <summary>
        /// Follows the same steps and cache as GetCOGPosition, but the point is the centre of the
        /// box around the queried part's raw solid vertices; only this part's solid is used, not
        /// the other parts of the assembly.
        /// </summary>
        public static Point GetGrossCOGPosition(int objectId)
        {
            var model = new Model();
            Point returnPoint = new Point();
            var modelObject = model.SelectModelObject(new Tekla.Structures.Identifier(objectId));

            if (modelObject is Part part)
            {
                var mainAssembly = part.GetAssembly();
                var tempView = new pelnovel.SetPlane(model);
                tempView.Begin();
                mainAssembly.Select();
                mainAssembly = GetOriginalAssembly(mainAssembly);

                mainAssembly.Select();
                Part mainPart = mainAssembly.GetMainPart() as Part;
                mainPart.Select();
                var cutSystem = new Tekla.Structures.Geometry3d.CoordinateSystem();
                part.Select();
                var tt = GetAssemblyBoundingBox(part);
                // Takes the centre of the box of those vertices, so repeated or crowded vertices
                // do not pull it.
                var analLocalyzedCog = GetMaxAndMin(tt);
                // The box centre plays the role cogPosition has in GetCOGPosition: its Z scores
                // corner candidates and it is the point copied as the result.
                tempView.AddPoints(analLocalyzedCog);

                string tempString = string.Empty;
                if (!mainPart.GetUserProperty("OriginPlane_Origin_X", ref cutSystem.Origin.X))
                {
                    var coorSystem = mainPart.GetCoordinateSystem();
                    if (pelnovel.Compare.ZR(coorSystem.AxisX.Z)) cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, analLocalyzedCog, true);
                    else if (pelnovel.Compare.ZR(coorSystem.AxisX.X)) cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, analLocalyzedCog, false);
                    else cutSystem = SetCoordinateSystem(tempView, mainAssembly, coorSystem, analLocalyzedCog, true);
                    if (part.GetUserProperty("CONN_SMU", ref tempString))
                    {
                        mainPart.SetUserProperty("OriginPlane_Origin_X", cutSystem.Origin.X);
                        mainPart.SetUserProperty("OriginPlane_Origin_Y", cutSystem.Origin.Y);
                        mainPart.SetUserProperty("OriginPlane_Origin_Z", cutSystem.Origin.Z);
                        mainPart.SetUserProperty("OriginPlane_AxisX_X", cutSystem.AxisX.X);
                        mainPart.SetUserProperty("OriginPlane_AxisX_Y", cutSystem.AxisX.Y);
                        mainPart.SetUserProperty("OriginPlane_AxisX_Z", cutSystem.AxisX.Z);
                        mainPart.SetUserProperty("OriginPlane_AxisY_X", cutSystem.AxisY.X);
                        mainPart.SetUserProperty("OriginPlane_AxisY_Y", cutSystem.AxisY.Y);
                        mainPart.SetUserProperty("OriginPlane_AxisY_Z", cutSystem.AxisY.Z);
                    }
                }
                else
                {
                    mainPart.GetUserProperty("OriginPlane_Origin_Y", ref cutSystem.Origin.Y);
                    mainPart.GetUserProperty("OriginPlane_Origin_Z", ref cutSystem.Origin.Z);
                    mainPart.GetUserProperty("OriginPlane_AxisX_X", ref cutSystem.AxisX.X);
                    mainPart.GetUserProperty("OriginPlane_AxisX_Y", ref cutSystem.AxisX.Y);
                    mainPart.GetUserProperty("OriginPlane_AxisX_Z", ref cutSystem.AxisX.Z);
                    mainPart.GetUserProperty("OriginPlane_AxisY_X", ref cutSystem.AxisY.X);
                    mainPart.GetUserProperty("OriginPlane_AxisY_Y", ref cutSystem.AxisY.Y);
                    mainPart.GetUserProperty("OriginPlane_AxisY_Z", ref cutSystem.AxisY.Z);
                }

                tempView.Begin(cutSystem);
                returnPoint = new Point(analLocalyzedCog);
                tempView.End();
                tempView.End();
            }

            return returnPoint;
        }

        /// <summary>
        /// Returns the middle between the smallest and largest coordinates of the points. For
        /// example, (0,0,0), (1,1,1) and (2,4,6) give (1,2,3). An empty list returns (0,0,0).
        /// </summary>
        private static Point GetMaxAndMin(List<Point> points)
        {
            Point point = new Point();
            if (points.Count > 0)
            {
                double x = (points.Min(p => p.X) + points.Max(p => p.X)) / 2;
                double y = (points.Min(p => p.Y) + points.Max(p => p.Y)) / 2;
                double z = (points.Min(p => p.Z) + points.Max(p => p.Z)) / 2;
                point = new Point(x, y, z);
            }
            return point;
        }

        /// <summary>
        /// Returns the vertices of the part's RAW solid. Null faces, loops and vertices are
        /// skipped, and duplicates are kept.
        /// </summary>
        private static List<Point> GetAssemblyBoundingBox(Part part)
        {
            List<Point> pointList = new List<Point>();
            var solid = part.GetSolid(Solid.SolidCreationTypeEnum.RAW);
            var faceEnumerator = solid.GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                Tekla.Structures.Solid.Face face = faceEnumerator.Current;
                if (face == null) continue;
                var loopEnumerator = face.GetLoopEnumerator();
                while (loopEnumerator.MoveNext())
                {
                    Tekla.Structures.Solid.Loop loop = loopEnumerator.Current;
                    if (loop == null) continue;
                    var vertex = loop.GetVertexEnumerator();
                    while (vertex.MoveNext()) if (((Point)vertex.Current) != null) pointList.Add((Point)vertex.Current);
                }
            }
            return pointList;
        }

        /// <summary>
        /// Builds a first frame from the assembly box measured with originCoord begun, then lets
        /// SimpleDeterminingPosition move it to a box corner. Example with box min (0,0,0) and max
        /// (6000,300,500): xZero true gives p3 (0,300,500), so p1 - p3 is (6000,0,0); false gives
        /// p4 (6000,300,0) at 500 from p1 and p3 (6000,0,500) at 300, and p4 replaces p3 when
        /// Compare.GE holds for 500 against 300.
        /// </summary>
        private static CoordinateSystem SetCoordinateSystem(pelnovel.SetPlane tempView, Assembly assembly, CoordinateSystem originCoord, Point cog, bool xZero)
        {
            List<Part> partList = new List<Part>();
            tempView.Begin(originCoord);
            GetPartListFromAssembly(partList, assembly);
            AABB aabb = GetInclusingPartsBoundingBox(partList);
            Point p1 = aabb.MaxPoint;
            Point p2 = aabb.MinPoint;
            Point p3 = new Point();
            if (xZero) p3 = new Point(p2.X, p1.Y, p1.Z);
            else
            {
                Point p4 = new Point(p1.X, p1.Y, p2.Z);
                p3 = new Point(p1.X, p2.Y, p1.Z);
                if (pelnovel.Compare.GE(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(p4, p1), pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(p3, p1))) p3 = p4;
            }

            // v1 and v2 are formed from p1 and p3 only after this End, so they use the values
            // those points hold once originCoord is closed.
            tempView.AddPoints(p1, p2, p3);
            tempView.End();

            Point o = new Point(0, 0, 0);
            // v2 is the reverse of v1 and is the second direction tried at each corner. If no
            // corner candidate is chosen, this frame at (0,0,0) with AxisY (0,0,1) is what the
            // caller gets.
            Vector v1 = new Vector(p1 - p3);
            Vector v2 = new Vector(p3 - p1);
            CoordinateSystem returnSystem = new CoordinateSystem(o, v1, new Vector(0, 0, 1));
            List<Point> corner = GetAssemblyCorners(tempView, returnSystem, partList, out List<Point> localizedPartPoint);
            SimpleDeterminingPosition(tempView, ref returnSystem, v2, corner, localizedPartPoint, cog);
            return returnSystem;
        }

        /// <summary>
        /// Tries two frames at each corner, one along coordinateSystem.AxisX and one along vector,
        /// so four corners give up to eight candidates. It keeps the candidate with the largest
        /// recorded cog.Z. The test is strict, so on ties the earliest candidate wins, and because
        /// tempDouble starts at -1 a score of -1 or less is never chosen, leaving coordinateSystem
        /// as passed.
        /// </summary>
        private static void SimpleDeterminingPosition(pelnovel.SetPlane tempView, ref CoordinateSystem coordinateSystem, Vector vector, List<Point> cornerPoints, List<Point> partPoints, Point cog)
        {
            List<Point> o = new List<Point>();
            List<Vector> vList = new List<Vector>();
            List<double> dList = new List<double>();
            int? index = -1;
            double tempDouble = -1;

            foreach (Point p in cornerPoints)
            {
                CoordinateSystem tempCoord = new CoordinateSystem(p, coordinateSystem.AxisX, coordinateSystem.AxisY);
                CheckCornerPosition(tempView, p, tempCoord, partPoints, o, vList, dList, cog);
                tempCoord = new CoordinateSystem(p, vector, coordinateSystem.AxisY);
                CheckCornerPosition(tempView, p, tempCoord, partPoints, o, vList, dList, cog);
            }

            for (int i = 0; i < dList.Count; i++) if (dList[i] > tempDouble)
                {
                    index = i;
                    tempDouble = dList[i];
                }
            // The chosen frame keeps the incoming AxisY; only the origin and AxisX change.
            if (index > -1) coordinateSystem = new CoordinateSystem(o[index.Value], vList[index.Value], coordinateSystem.AxisY);
        }

        /// <summary>
        /// Records a candidate when, with tempCoord begun, the smallest X, Y and Z over partPoints
        /// each pass Compare.GE against 0; cog.Z is read before End as its score. The three lists
        /// grow together, so one index addresses o, vList and dList alike. partPoints must not be
        /// empty, since Min throws InvalidOperationException on an empty list.
        /// </summary>
        private static void CheckCornerPosition(pelnovel.SetPlane tempView, Point cornerPoint, CoordinateSystem tempCoord, List<Point> partPoints, List<Point> o, List<Vector> vList, List<double> dList, Point cog)
        {
            tempView.Begin(tempCoord);
            if (pelnovel.Compare.GE(partPoints.Min(point => point.X), 0) && pelnovel.Compare.GE(partPoints.Min(point => point.Y), 0) && pelnovel.Compare.GE(partPoints.Min(point => point.Z), 0))
            {
                o.Add(cornerPoint);
                vList.Add(tempCoord.AxisX);
                dList.Add(cog.Z);
            }
            tempView.End();
        }

        /// <summary>
        /// Measures the assembly box with tempCoord begun and returns the four corners that share
        /// MinPoint.Y: min X with min and max Z, then max X with min and max Z. The per-part
        /// extreme points come back through localizedPartPoint, and both lists are passed to
        /// AddList before End.
        /// </summary>
        private static List<Point> GetAssemblyCorners(pelnovel.SetPlane tempView, CoordinateSystem tempCoord, List<Part> partList, out List<Point> localizedPartPoint)
        {
            List<Point> tempPointList = new List<Point>();
            tempView.Begin(tempCoord);
            AABB aabb = GetCentralizedPartsBoundingBox(partList, out localizedPartPoint);
            tempView.AddList(localizedPartPoint);
            tempPointList.Add(new Point(aabb.MinPoint.X, aabb.MinPoint.Y, aabb.MinPoint.Z));
            tempPointList.Add(new Point(aabb.MinPoint.X, aabb.MinPoint.Y, aabb.MaxPoint.Z));
            tempPointList.Add(new Point(aabb.MaxPoint.X, aabb.MinPoint.Y, aabb.MinPoint.Z));
            tempPointList.Add(new Point(aabb.MaxPoint.X, aabb.MinPoint.Y, aabb.MaxPoint.Z));
            tempView.AddList(tempPointList);
            tempView.End();
            return tempPointList;
        }

        /// <summary>
        /// Adds this assembly's parts, then recurses depth-first into each subassembly, so the list
        /// covers the whole tree, with duplicates filtered as far as List.Contains detects them.
        /// </summary>
        private static void GetPartListFromAssembly(List<Part> partList, Assembly assembly)
        {
            var subassemblyList = assembly.GetSubAssemblies();
            assembly.Select();
            AddPartListInAssembly(assembly, partList);
            foreach (Assembly subAssembly in subassemblyList)
            {
                GetPartListFromAssembly(partList, subAssembly);
            }
        }

        /// <summary>
        /// The main part is added only if it is a Part and not already listed; secondaries that are
        /// not Parts are skipped.
        /// </summary>
        private static void AddPartListInAssembly(Assembly assembly, List<Part> partList)
        {
            bool flag = partList.Contains(assembly.GetMainPart());
            if (!flag && (assembly.GetMainPart() is Part templatePart)) partList.Add(templatePart);

            foreach (ModelObject modelObject in assembly.GetSecondaries())
            {
                if ((modelObject is Part part) && !partList.Contains(modelObject)) partList.Add(part);
            }
        }

        /// <summary>
        /// Climbs GetAssembly until it returns null and returns the last non-null assembly, so an
        /// assembly with no parent returns itself. For a chain sub, mid, top the loop visits all
        /// three and returns top.
        /// </summary>
        private static Assembly GetOriginalAssembly(Assembly assembly)
        {
            assembly.Select();
            Assembly tempAssembly = assembly;
            Assembly parentAssembly = assembly;
            do
            {
                tempAssembly = parentAssembly;
                parentAssembly = tempAssembly.GetAssembly();
            }
            while (parentAssembly != null);
            return tempAssembly;
        }

        #region About AABB
        /// <summary>
        /// Grows one box over each part's solid MinimumPoint and MaximumPoint, starting from
        /// MinPoint at double.MaxValue and MaxPoint at double.MinValue. Each part is selected
        /// before its solid is read, and the solids are taken while the caller's frame is begun on
        /// the SetPlane.
        /// </summary>
        private static AABB GetInclusingPartsBoundingBox(List<Part> partList)
        {
            AABB aabb = new AABB();
            aabb.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            aabb.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point tempMinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point tempMaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

            foreach (Part tempPart in partList)
            {
                tempPart.Select();
                var temp = tempPart.GetSolid();
                if (pelnovel.Compare.GT(temp.MaximumPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = temp.MaximumPoint.X;
                if (pelnovel.Compare.GT(temp.MaximumPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = temp.MaximumPoint.Y;
                if (pelnovel.Compare.GT(temp.MaximumPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = temp.MaximumPoint.Z;
                if (pelnovel.Compare.LT(temp.MinimumPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = temp.MinimumPoint.X;
                if (pelnovel.Compare.LT(temp.MinimumPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = temp.MinimumPoint.Y;
                if (pelnovel.Compare.LT(temp.MinimumPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = temp.MinimumPoint.Z;
            }

            if (pelnovel.Compare.GT(tempMaxPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = tempMaxPoint.X;
            if (pelnovel.Compare.GT(tempMaxPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = tempMaxPoint.Y;
            if (pelnovel.Compare.GT(tempMaxPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = tempMaxPoint.Z;
            if (pelnovel.Compare.LT(tempMinPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = tempMinPoint.X;
            if (pelnovel.Compare.LT(tempMinPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = tempMinPoint.Y;
            if (pelnovel.Compare.LT(tempMinPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = tempMinPoint.Z;

            return aabb;
        }

        /// <summary>
        /// Builds the same box as GetInclusingPartsBoundingBox and also returns copies of each
        /// part's MaximumPoint and then MinimumPoint in pointList, so n parts give 2n points in
        /// part order.
        /// </summary>
        private static AABB GetCentralizedPartsBoundingBox(List<Part> partList, out List<Point> pointList)
        {
            AABB aabb = new AABB();
            aabb.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            aabb.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point tempMinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point tempMaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            pointList = new List<Point>();

            foreach (Part tempPart in partList)
            {
                tempPart.Select();
                var temp = tempPart.GetSolid();
                pointList.Add(new Point(temp.MaximumPoint));
                pointList.Add(new Point(temp.MinimumPoint));
                if (pelnovel.Compare.GT(temp.MaximumPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = temp.MaximumPoint.X;
                if (pelnovel.Compare.GT(temp.MaximumPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = temp.MaximumPoint.Y;
                if (pelnovel.Compare.GT(temp.MaximumPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = temp.MaximumPoint.Z;
                if (pelnovel.Compare.LT(temp.MinimumPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = temp.MinimumPoint.X;
                if (pelnovel.Compare.LT(temp.MinimumPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = temp.MinimumPoint.Y;
                if (pelnovel.Compare.LT(temp.MinimumPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = temp.MinimumPoint.Z;
            }
            if (pelnovel.Compare.GT(tempMaxPoint.X, aabb.MaxPoint.X)) aabb.MaxPoint.X = tempMaxPoint.X;
            if (pelnovel.Compare.GT(tempMaxPoint.Y, aabb.MaxPoint.Y)) aabb.MaxPoint.Y = tempMaxPoint.Y;
            if (pelnovel.Compare.GT(tempMaxPoint.Z, aabb.MaxPoint.Z)) aabb.MaxPoint.Z = tempMaxPoint.Z;
            if (pelnovel.Compare.LT(tempMinPoint.X, aabb.MinPoint.X)) aabb.MinPoint.X = tempMinPoint.X;
            if (pelnovel.Compare.LT(tempMinPoint.Y, aabb.MinPoint.Y)) aabb.MinPoint.Y = tempMinPoint.Y;
            if (pelnovel.Compare.LT(tempMinPoint.Z, aabb.MinPoint.Z)) aabb.MinPoint.Z = tempMinPoint.Z;
            return aabb;
        }
        #endregion About AABB
    }
}
