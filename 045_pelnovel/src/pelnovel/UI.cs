/*
 * Draws debug graphics in the Tekla model view through GraphicsDrawer: coordinate-system axes,
 * line segments, text labels at points and closed polygon outlines. Most overloads only fill in
 * defaults (red lines, blue text, a new CoordinateSystem, an empty comment) and pass on to
 * DrawPlane(CoordinateSystem, ...), DrawLine(Point, Point, Color) or DrawPoint(Point, string,
 * Color), which create a fresh GraphicsDrawer for each call. The List<Point> polygon overload
 * converts its input with Geo and reuses the Polygon version.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace pelnovel
{
    public static class UI
    {
        #region DrawColors
        /// <summary>
        /// Channels are red, green and blue on a 0 to 1 scale; these are public static fields, so
        /// assigning one changes the default for every later caller.
        /// </summary>
        public static Color white = new Color(1, 1, 1);
        public static Color black = new Color(0, 0, 0);
        public static Color blue = new Color(0, 0, 1);
        public static Color red = new Color(1, 0, 0);
        public static Color green = new Color(0, 1, 0);
        public static Color purple = new Color(1, 0, 1);
        #endregion

        #region DrawPlane

        public static void DrawPlane(CoordinateSystem planeCoord, Color lineColor, Color textColor, string comment)
        {
            // The third arm is AxisX × AxisY, perpendicular to both; for a default
            // CoordinateSystem with X (1,0,0) and Y (0,1,0) it points along (0,0,1).
            Vector normal = planeCoord.AxisX.Cross(planeCoord.AxisY);
            // Every arm is scaled to length 1500 so all three are drawn equally long whatever the
            // input lengths.
            normal.Normalize(1500);
            planeCoord.AxisX.Normalize(1500);
            planeCoord.AxisY.Normalize(1500);

            Tekla.Structures.Model.UI.GraphicsDrawer gd = new Tekla.Structures.Model.UI.GraphicsDrawer();
            // Arm tips are the origin offset by each scaled axis, e.g. origin (0,0,0) gives
            // xAxisEnd (1500,0,0).
            Point xAxisEnd = new Point(planeCoord.Origin + planeCoord.AxisX);
            Point yAxisEnd = new Point(planeCoord.Origin + planeCoord.AxisY);
            Point normalEnd = new Point(planeCoord.Origin + normal);
            gd.DrawLineSegment(new LineSegment(planeCoord.Origin, xAxisEnd), lineColor);
            gd.DrawLineSegment(new LineSegment(planeCoord.Origin, yAxisEnd), lineColor);
            gd.DrawLineSegment(new LineSegment(planeCoord.Origin, normalEnd), lineColor);
            gd.DrawText(xAxisEnd, "x", textColor);
            gd.DrawText(yAxisEnd, "y", textColor);
            gd.DrawText(normalEnd, "z", textColor);
            gd.DrawText(planeCoord.Origin, comment, textColor);
        }
        public static void DrawPlane(Color lineColor, Color textColor)
        {
            DrawPlane(new CoordinateSystem(), lineColor, textColor, "");
        }
        public static void DrawPlane(string comment)
        {
            DrawPlane(new CoordinateSystem(), red, blue, comment);
        }
        public static void DrawPlane(CoordinateSystem planeCoord)
        {
            DrawPlane(planeCoord, red, blue, "");
        }
        public static void DrawPlane()
        {
            DrawPlane(new CoordinateSystem(), red, blue, "");
        }
        #endregion

        #region DrawLine
        /// <summary>
        /// Labels both endpoints in red via DrawPoint, then draws the segment in red.
        /// </summary>
        public static void DrawLine(Point p1, Point p2, string comment1, string comment2)
        {
            DrawPoint(p1, comment1);
            DrawPoint(p2, comment2);
            DrawLine(p1, p2, red);
        }
        /// <summary>
        /// textColor is used as the segment color; no labels are drawn.
        /// </summary>
        public static void DrawLine(Point p1, Point p2, Color textColor)
        {
            GraphicsDrawer gd = new GraphicsDrawer();
            gd.DrawLineSegment(new LineSegment(p1, p2), textColor);
        }
        public static void DrawLine(LineSegment lineSegment)
        {
            DrawLine(lineSegment.Point1, lineSegment.Point2, red);
        }
        /// <summary>
        /// The text goes at the point Geo.GetCenterPoint3D returns for the two ends, padded with
        /// five leading spaces as DrawPoint does.
        /// </summary>
        public static void DrawLine(LineSegment lineSegment, string text)
        {
            Tekla.Structures.Model.UI.GraphicsDrawer gd = new Tekla.Structures.Model.UI.GraphicsDrawer();
            DrawLine(lineSegment.Point1, lineSegment.Point2, red);
            gd.DrawText(Geo.GetCenterPoint3D(lineSegment.Point1, lineSegment.Point2),
                "     " + text, red);
        }
        public static void DrawLine(Point p1, Point p2)
        {
            DrawLine(p1, p2, red);
        }
        #endregion
        #region DrawPoint
        public static void DrawPoint(Point point, string text)
        {
            DrawPoint(point, text, red);
        }
        /// <summary>
        /// Draws only text, no marker; the five leading spaces shift the label away from the point.
        /// </summary>
        public static void DrawPoint(Point point, string text, Color textColor)
        {
            GraphicsDrawer gd = new GraphicsDrawer();
            gd.DrawText(point, "     " + text, textColor);
        }
        #endregion

        #region DrawPolygon
        /// <summary>
        /// Selects what DrawPolygon writes at each vertex.
        /// </summary>
        public enum DrawPolygonTextType
        {
            NONE = 0,
            POINT_INDEX = 1,
            INPUT_TEXT = 2,
            INPUT_TEXT_AND_POINT_INDEX = 3
        }
        /// <summary>
        /// Draws every edge including the closing one from the last point back to the first, each
        /// shifted by (offsetX, offsetY, offsetZ), and labels the shifted start of each edge.
        /// Example: three points with offsetZ 100 draw edges 0→1, 1→2 and 2→0, each 100 higher,
        /// labelled 0, 1, 2 under POINT_INDEX. An empty polygon draws nothing.
        /// </summary>
        public static void DrawPolygon(Polygon polygon, Color color, DrawPolygonTextType type = DrawPolygonTextType.NONE, string inputText = "", double offsetX = 0, double offsetY = 0, double offsetZ = 0)
        {
            ArrayList aL = polygon.Points;
            {
                for (int i = 0; i < aL.Count; i++)
                {
                    // new Point builds a separate point, so the offsets change it and not the
                    // entries in polygon.Points.
                    Point p0 = new Point(aL[i] as Point);
                    // The last vertex pairs with index 0 to close the outline; with a single point
                    // this draws a zero-length segment from the point to itself.
                    if (i == aL.Count - 1)
                    {
                        Point p1 = new Point(aL[0] as Point);
                        p0.X += offsetX;
                        p0.Y += offsetY;
                        p0.Z += offsetZ;
                        p1.X += offsetX;
                        p1.Y += offsetY;
                        p1.Z += offsetZ;
                        DrawLine(p0, p1, color);
                    }
                    else
                    {
                        Point p1 = new Point(aL[i + 1] as Point);
                        p0.X += offsetX;
                        p0.Y += offsetY;
                        p0.Z += offsetZ;
                        p1.X += offsetX;
                        p1.Y += offsetY;
                        p1.Z += offsetZ;
                        DrawLine(p0, p1, color);
                    }
                    switch (type)
                    {
                        case DrawPolygonTextType.NONE: break;
                        case DrawPolygonTextType.POINT_INDEX:
                            {
                                DrawPoint(p0, i.ToString(), color);
                                break;
                            }
                        case DrawPolygonTextType.INPUT_TEXT:
                            {
                                DrawPoint(p0, inputText, color);
                                break;
                            }
                        case DrawPolygonTextType.INPUT_TEXT_AND_POINT_INDEX:
                            {
                                // The index follows inputText and a separator taken from the
                                // string table.
                                DrawPoint(p0, inputText + StringTableLoader.GetString(11875) + i, color);
                                break;
                            }
                        // Values outside the enum, reachable only by casting, draw no label.
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Converts the list with Geo.ConvertPolygonFromListPoint and forwards every other argument
        /// unchanged.
        /// </summary>
        public static void DrawPolygon(List<Point> polygon, Color color, DrawPolygonTextType type = DrawPolygonTextType.NONE, string inputText = "", double offsetX = 0, double offsetY = 0, double offsetZ = 0)
        {
            DrawPolygon(Geo.ConvertPolygonFromListPoint(polygon), color, type, inputText, offsetX, offsetY, offsetZ);

        }
        #endregion



    }
}
