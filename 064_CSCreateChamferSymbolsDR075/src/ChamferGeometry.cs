using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using Tekla.Structures.Solid;
using TSM = Tekla.Structures.Model;
using pelnovel;

namespace CS_Create_Chamfer_Symbols_DR075
{
    /// <summary>
    /// The geometry of the chamfer symbols (written for this build from the calls in PartsInView). Everything is
    /// read in the current work plane, which CreateChamfers sets to the view's display coordinate system: X right,
    /// Y up, Z towards the viewer. Outlines are the part's faces turned towards the viewer, laid flat (Z 0) and
    /// walked clockwise; the symbol of edge j (from point j to point j + 1) stands off the edge's middle.
    /// </summary>
    public static class ChamferGeometry
    {
        /// <summary>A bounding box in the view's plane.</summary>
        public struct ChamferAnchor
        {
            public double MinX;
            public double MinY;
            public double MaxX;
            public double MaxY;
        }

        /// <summary>
        /// The part's outline polygons (one per face turned towards the viewer; faces that lie over each other
        /// give one) and, when chamferList holds the openings' settings (a third entry), its openings: the holes of
        /// those faces and the outlines of its boolean cuts that lie wholly inside the part. Outer points are the
        /// points outside the view's restriction box, which clips a GA drawing's view; in other drawings the whole
        /// part is shown and there are none.
        /// </summary>
        public static List<List<Point>> BuildPartPolygons(TSM.Part part, TSM.Model model, View view, bool isGADrawing,
                                                          List<Constants.Chamfering> chamferList, out List<Point> outerPointList,
                                                          out List<List<Point>> openingPointList, out List<List<Point>> openingOuterPointList)
        {
            List<List<Point>> polygons = new List<List<Point>>();
            List<List<Point>> holes = new List<List<Point>>();
            FrontLoops(part, polygons, holes);

            openingPointList = new List<List<Point>>();
            openingOuterPointList = new List<List<Point>>();
            if (chamferList != null && chamferList.Count > 2 && polygons.Count > 0)
            {
                foreach (List<Point> hole in holes)
                    AddPolygon(openingPointList, hole);

                TSM.ModelObjectEnumerator booleans = part.GetBooleans();
                while (booleans.MoveNext())
                {
                    TSM.BooleanPart cut = booleans.Current as TSM.BooleanPart;
                    if (cut == null || cut.Type != TSM.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT || cut.OperativePart == null)
                        continue;
                    List<List<Point>> cutOutlines = new List<List<Point>>();
                    FrontLoops(cut.OperativePart, cutOutlines, new List<List<Point>>());
                    foreach (List<Point> outline in cutOutlines)
                        if (polygons.Exists(p => outline.TrueForAll(q => IsInside(q, p, false))))
                            AddPolygon(openingPointList, outline);
                }
                foreach (List<Point> opening in openingPointList)
                    openingOuterPointList.Add(OutsideView(opening, view, isGADrawing));
            }

            outerPointList = new List<Point>();
            foreach (List<Point> polygon in polygons)
                foreach (Point p in OutsideView(polygon, view, isGADrawing))
                    if (!outerPointList.Contains(p))
                        outerPointList.Add(p);
            return polygons;
        }

        /// <summary>The index of the polygon's point nearest the top-left corner of its box, and the box.</summary>
        public static void FindStartPoint(List<Point> points, ref int startPointIndex, out ChamferAnchor anchor)
        {
            anchor = default(ChamferAnchor);
            ComputeChamferBounds(points, ref anchor);
            Point corner = new Point(anchor.MinX, anchor.MaxY);
            startPointIndex = 0;
            for (int i = 1; i < points.Count; i++)
                if (Compare.LT(Distance.PointToPoint(points[i], corner), Distance.PointToPoint(points[startPointIndex], corner)))
                    startPointIndex = i;
        }

        /// <summary>The polygon as a new list beginning at the start index (the points before it follow at the end).</summary>
        public static void RotatePolygonToStart(ref List<Point> points, int startPointIndex)
        {
            if (points.Count == 0)
                return;
            int start = ((startPointIndex % points.Count) + points.Count) % points.Count;
            List<Point> rotated = new List<Point>(points.GetRange(start, points.Count - start));
            rotated.AddRange(points.GetRange(0, start));
            points = rotated;
        }

        /// <summary>Drops the points before the index off the polygon's start; being a closed polygon they
        /// follow at its end, so no point is lost.</summary>
        public static void TrimPolygonStart(ref List<Point> points, int index)
        {
            RotatePolygonToStart(ref points, index);
        }

        /// <summary>
        /// The points of the part's outlines that lie inside or on the outline of another part in the view (there
        /// the part meets or goes under the other, and the edge is not chamfered). The other parts are those of
        /// the view's list and, when symbols are made for main parts only, every other part drawn in the view.
        /// </summary>
        public static List<Point> CollectExcludedPoints(int selectedPartID, Constants.PartProperties partProperties,
                                                        Dictionary<int, Constants.PartProperties> partsInDrawing, TSM.Model model,
                                                        View view, bool createMainOnly, DrawingObjectEnumerator DOE, bool isGADrawing)
        {
            List<List<Point>> others = new List<List<Point>>();
            foreach (KeyValuePair<int, Constants.PartProperties> other in partsInDrawing)
                if (other.Key != selectedPartID)
                    others.AddRange(other.Value.partPolygonList);

            if (createMainOnly && DOE != null)
            {
                List<int> seen = new List<int>();
                DOE.Reset();
                while (DOE.MoveNext())
                {
                    Part drawingPart = DOE.Current as Part;
                    if (drawingPart == null)
                        continue;
                    int id = drawingPart.ModelIdentifier.ID;
                    if (id == 0 || id == selectedPartID || partsInDrawing.ContainsKey(id) || seen.Contains(id))
                        continue;
                    seen.Add(id);
                    TSM.Part modelPart = model.SelectModelObject(drawingPart.ModelIdentifier) as TSM.Part;
                    if (modelPart == null)
                        continue;
                    List<Point> outer;
                    List<List<Point>> openings, openingOuter;
                    others.AddRange(BuildPartPolygons(modelPart, model, view, isGADrawing, null, out outer, out openings, out openingOuter));
                }
                DOE.Reset();
            }

            List<Point> excluded = new List<Point>();
            foreach (List<Point> polygon in partProperties.partPolygonList)
                foreach (Point p in polygon)
                    if (!excluded.Contains(p) && others.Exists(o => IsInside(p, o, true)))
                        excluded.Add(p);
            return excluded;
        }

        /// <summary>The symbol point of edge index of an outline: off the edge's middle, outside the polygon by
        /// the distance; the symbol number of the side it stands on (0 below, 1 right, 2 above, 3 left) and the
        /// angle that turns the symbol's top towards the edge. The view is not needed: the points are in its plane
        /// already, and the distance is already scaled.</summary>
        public static Point GetOutsideEdgePoint(List<Point> points, int index, View view, double scale, out int symbolIndex, out double symbolAngle)
        {
            return EdgePoint(points, index, scale, 1.0, out symbolIndex, out symbolAngle);
        }

        /// <summary>The same for an opening: the point stands inside the opening's polygon (off the part).</summary>
        public static Point GetInsideEdgePoint(List<Point> points, int index, View view, double scale, out int symbolIndex, out double symbolAngle)
        {
            return EdgePoint(points, index, scale, -1.0, out symbolIndex, out symbolAngle);
        }

        /// <summary>The points of the first polygon that are also points of the second; true when there are any.</summary>
        public static bool GetCommonPoints(List<Point> first, List<Point> second, out List<Point> commonPoints)
        {
            commonPoints = new List<Point>();
            foreach (Point p in first)
                if (second.Contains(p) && !commonPoints.Contains(p))
                    commonPoints.Add(p);
            return commonPoints.Count > 0;
        }

        /// <summary>The box of the points.</summary>
        public static void ComputeChamferBounds(List<Point> points, ref ChamferAnchor bounds)
        {
            bounds.MinX = double.MaxValue;
            bounds.MinY = double.MaxValue;
            bounds.MaxX = double.MinValue;
            bounds.MaxY = double.MinValue;
            foreach (Point p in points)
            {
                bounds.MinX = Math.Min(bounds.MinX, p.X);
                bounds.MinY = Math.Min(bounds.MinY, p.Y);
                bounds.MaxX = Math.Max(bounds.MaxX, p.X);
                bounds.MaxY = Math.Max(bounds.MaxY, p.Y);
            }
        }

        /// <summary>The outer loops (into polygons) and hole loops (into holes) of the part's faces turned towards
        /// the viewer, flat and clockwise.</summary>
        private static void FrontLoops(TSM.Part part, List<List<Point>> polygons, List<List<Point>> holes)
        {
            TSM.Solid solid = part.GetSolid();
            if (solid == null)
                return;
            FaceEnumerator faces = solid.GetFaceEnumerator();
            while (faces.MoveNext())
            {
                Face face = faces.Current;
                if (!Compare.GT(face.Normal.Z, 0.0))
                    continue;
                LoopEnumerator loops = face.GetLoopEnumerator();
                bool outer = true;
                while (loops.MoveNext())
                {
                    List<Point> loop = new List<Point>();
                    VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
                    while (vertices.MoveNext())
                    {
                        Point p = new Point(vertices.Current.X, vertices.Current.Y, 0.0);
                        if (loop.Count == 0 || !loop[loop.Count - 1].Equals(p))
                            loop.Add(p);
                    }
                    if (loop.Count > 1 && loop[0].Equals(loop[loop.Count - 1]))
                        loop.RemoveAt(loop.Count - 1);
                    AddPolygon(outer ? polygons : holes, loop);
                    outer = false;
                }
            }
        }

        /// <summary>Adds the polygon clockwise, unless it has fewer than 3 points, no area or is already there.</summary>
        private static void AddPolygon(List<List<Point>> polygons, List<Point> polygon)
        {
            double area = SignedArea(polygon);
            if (polygon.Count < 3 || Compare.ZR(area))
                return;
            if (polygons.Exists(p => p.Count == polygon.Count && polygon.TrueForAll(q => p.Contains(q))))
                return;
            List<Point> clockwise = new List<Point>(polygon);
            if (area > 0.0)
                clockwise.Reverse();
            polygons.Add(clockwise);
        }

        /// <summary>The area of the polygon in the XY plane, above 0 when it runs anticlockwise.</summary>
        private static double SignedArea(List<Point> polygon)
        {
            double sum = 0.0;
            for (int i = 0; i < polygon.Count; i++)
            {
                Point a = polygon[i], b = polygon[(i + 1) % polygon.Count];
                sum += a.X * b.Y - b.X * a.Y;
            }
            return sum / 2.0;
        }

        /// <summary>The polygon's points outside the view's restriction box (X, Y), in a GA drawing only.</summary>
        private static List<Point> OutsideView(List<Point> polygon, View view, bool isGADrawing)
        {
            List<Point> outside = new List<Point>();
            AABB box = view != null ? view.RestrictionBox : null;
            if (!isGADrawing || box == null)
                return outside;
            foreach (Point p in polygon)
                if (Compare.LT(p.X, box.MinPoint.X) || Compare.GT(p.X, box.MaxPoint.X) ||
                    Compare.LT(p.Y, box.MinPoint.Y) || Compare.GT(p.Y, box.MaxPoint.Y))
                    outside.Add(p);
            return outside;
        }

        /// <summary>Whether the point lies inside the polygon (XY), or on its outline when onOutline.</summary>
        private static bool IsInside(Point p, List<Point> polygon, bool onOutline)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                Point a = polygon[i], b = polygon[j];
                if (Compare.ZR(Distance.PointToLineSegment(p, new LineSegment(a, b)), 0.01))
                    return onOutline;
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>side 1: off the polygon, -1: into it.</summary>
        private static Point EdgePoint(List<Point> points, int index, double distance, double side, out int symbolIndex, out double symbolAngle)
        {
            Point a = points[index];
            Point b = points[(index + 1) % points.Count];
            Vector along = new Vector(b.X - a.X, b.Y - a.Y, 0.0);
            if (Compare.ZR(along.GetLength()))
                along = new Vector(1.0, 0.0, 0.0);
            along.Normalize();
            // Outward normal: left of the direction for a clockwise polygon, right for an anticlockwise one.
            Vector offset = SignedArea(points) < 0.0 ? new Vector(-along.Y, along.X, 0.0) : new Vector(along.Y, -along.X, 0.0);
            offset = offset * side;

            double offsetAngle = Math.Atan2(offset.Y, offset.X) * pelnovel.Constants.RAD_TO_DEG;
            symbolIndex = (((int)Math.Round(offsetAngle / 90.0) + 1) % 4 + 4) % 4;
            double angle = Math.Atan2(-offset.Y, -offset.X) * pelnovel.Constants.RAD_TO_DEG - 90.0;
            symbolAngle = ((Math.Round(angle, 6) % 360.0) + 360.0) % 360.0;

            return new Point((a.X + b.X) / 2.0 + offset.X * distance, (a.Y + b.Y) / 2.0 + offset.Y * distance, 0.0);
        }
    }
}
