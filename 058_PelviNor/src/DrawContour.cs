/*
 * Renders a roof outline, given as a list of model points, onto three 795×525 bitmaps and passes
 * the same screen positions to a PelviNorForm when one is open. All state is kept in static
 * fields, so the call order matters. DrawImage with secondLayer false must run first: it fixes the
 * bounds, the scale, the rotation and the bitmaps, and later calls reuse them. PlaceFields comes
 * next, then PlaceFieldsForSecondLayer, PlacePeakMark and DrawImage with secondLayer true as
 * needed. DrawContourToGUI runs last and hands the collected lists and bitmaps to the form. Every
 * model-to-pixel mapping goes through GetCoordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PelviNor
{
    public class DrawContour
    {
        /// <summary>
        /// Shared by every instance and call. The last constructor call decides which form is used.
        /// </summary>
        static PelviNorForm mainForm;
        static Image firstImage;
        static Image secondImage;
        static Image thirdImage;
        static Graphics firstGraphics;
        static Graphics secondGraphics;
        static Graphics thirdGraphics;
        /// <summary>
        /// Set by the first-layer DrawImage. Later calls reuse them so that second-layer shapes,
        /// fields and peaks line up with the first outline.
        /// </summary>
        static double minX;
        static double minY;
        static double contourWidth;
        static double contourHeight;
        /// <summary>
        /// True when the contour is taller than it is wide. The drawing then swaps axes so the long
        /// side runs along the 740-pixel width.
        /// </summary>
        static bool isRotated;
        /// <summary>
        /// Field midpoints in pixels, without the 50/20 offset applied to contour points.
        /// PlaceFields ends them with 999, and second-layer entries are appended after that marker.
        /// </summary>
        static List<int> fieldXs;
        static List<int> fieldYs;
        /// <summary>
        /// Offset pixel vertices of every drawn outline. Each DrawImage call ends its points with a
        /// 999 entry.
        /// </summary>
        static List<int> contourXs;
        static List<int> contourYs;
        static string secondLayerIndexes;

        public DrawContour(PelviNorForm mainForm)
        {
            DrawContour.mainForm = mainForm;
        }

        /// <summary>
        /// True while a dialog made this class's form: with none made (a run without the dialog) or after it was
        /// closed, the form calls are skipped and only the bitmaps are drawn.
        /// </summary>
        static bool HasForm()
        {
            return mainForm != null && !mainForm.IsDisposed;
        }

        public static void DrawImage(List<Tekla.Structures.Geometry3d.Point> roofContour, bool secondLayer)
        {
            // Only the first layer measures the contour and resets the vertex lists. A second
            // layer is scaled against the first layer's bounds and appended to the same lists.
            if (!secondLayer)
            {
                minX = Double.MaxValue;
                minY = Double.MaxValue;

                contourWidth = GetRangeX(roofContour, ref minX);
                contourHeight = GetRangeY(roofContour, ref minY);
                isRotated = pelnovel.Compare.GT(contourHeight, contourWidth);

                contourXs = new List<int>();
                contourYs = new List<int>();
            }

            // Fits the contour into a 740×500 area. Example: a 7400×5000 contour gives scaleX =
            // scaleY = 0.1.
            double scaleX = 740d / contourWidth;
            double scaleY = 500d / contourHeight;
            if (isRotated)
            {
                // When rotated, width and height are re-measured the other way round, so Y spans
                // the 740 pixels and X spans the 500. The second layer keeps the swapped values
                // already stored.
                if (!secondLayer)
                {
                    contourWidth = GetRangeY(roofContour, ref minY);
                    contourHeight = GetRangeX(roofContour, ref minX);
                }

                scaleY = 740d / contourWidth;
                scaleX = 500d / contourHeight;
            }

            // New bitmaps are made only for the first layer. A second layer draws over the
            // existing images.
            if (secondLayer == false)
            {
                firstImage = new Bitmap(795, 525);
                secondImage = new Bitmap(795, 525);
                thirdImage = new Bitmap(795, 525);
                firstGraphics = Graphics.FromImage(firstImage);
                secondGraphics = Graphics.FromImage(secondImage);
                thirdGraphics = Graphics.FromImage(thirdImage);
            }

            Pen contourPen = new Pen(Color.Blue, 3);
            Point[] polygon = new Point[roofContour.Count];
            for (int i = 0; i < roofContour.Count; i++)
            {
                // Wraps to 0 on the last vertex, so the closing edge back to the first point is
                // drawn.
                int j = (i + 1) % roofContour.Count;

                Tekla.Structures.Geometry3d.Point p1 = roofContour[i];
                Tekla.Structures.Geometry3d.Point p2 = roofContour[j];

                int p1X = 0;
                int p1Y = 0;
                int p2X = 0;
                int p2Y = 0;

                GetCoordinates(p1, p2, scaleX, scaleY, ref p1X, ref p2X, ref p1Y, ref p2Y);

                // In rotated mode, model Y becomes screen X. The 50/20 offsets leave a margin, so
                // a corner at pixel (740, 500) lands at (790, 520) inside the 795×525 bitmap.
                if (isRotated)
                {
                    polygon[i] = new Point(p1Y + 50, p1X + 20);
                    firstGraphics.DrawLine(contourPen, new Point(p1Y + 50, p1X + 20), new Point(p2Y + 50, p2X + 20));
                    secondGraphics.DrawLine(contourPen, new Point(p1Y + 50, p1X + 20), new Point(p2Y + 50, p2X + 20));
                    thirdGraphics.DrawLine(contourPen, new Point(p1Y + 50, p1X + 20), new Point(p2Y + 50, p2X + 20));
                    contourXs.Add(p1Y + 50);
                    contourYs.Add(p1X + 20);
                }
                else
                {
                    polygon[i] = new Point(p1X + 50, p1Y + 20);
                    firstGraphics.DrawLine(contourPen, new Point(p1X + 50, p1Y + 20), new Point(p2X + 50, p2Y + 20));
                    secondGraphics.DrawLine(contourPen, new Point(p1X + 50, p1Y + 20), new Point(p2X + 50, p2Y + 20));
                    thirdGraphics.DrawLine(contourPen, new Point(p1X + 50, p1Y + 20), new Point(p2X + 50, p2Y + 20));
                    contourXs.Add(p1X + 50);
                    contourYs.Add(p1Y + 20);
                }
            }

            // Second-layer shapes are filled after their outline is drawn, with a color chosen
            // from the direction of their first edge.
            if (secondLayer)
            {
                firstGraphics.FillPolygon(GetBrushColor(polygon), polygon);
                secondGraphics.FillPolygon(GetBrushColor(polygon), polygon);
                thirdGraphics.FillPolygon(GetBrushColor(polygon), polygon);
            }
            contourXs.Add(999);
            contourYs.Add(999);
        }

        /// <summary>
        /// Needs at least two vertices. The result is DodgerBlue when the second vertex is more
        /// than 1 px below the first, since screen Y grows downward. It is also DodgerBlue when the
        /// second vertex is left of the first and not more than 1 px above it. Otherwise the result
        /// is LightSkyBlue.
        /// </summary>
        public static System.Drawing.Brush GetBrushColor(Point[] polygon)
        {
            Pen panelPen = new Pen(Color.LightSkyBlue, 2);

            if (polygon[1].Y - polygon[0].Y > 1)
            {
                panelPen = new Pen(Color.DodgerBlue, 2);
            }
            else if (polygon[1].X < polygon[0].X && polygon[1].Y - polygon[0].Y >= -1)
            {
                panelPen = new Pen(Color.DodgerBlue, 2);
            }

            return panelPen.Brush;
        }

        public static void PlaceFields(List<Tekla.Structures.Geometry3d.Point> roofContour)
        {
            fieldXs = new System.Collections.Generic.List<int>();
            fieldYs = new System.Collections.Generic.List<int>();

            // These first values are replaced in rotated mode. There, the width and height are
            // re-measured in swapped order, which yields the same swapped values DrawImage stored.
            double scaleX = 740d / contourWidth;
            double scaleY = 500d / contourHeight;
            Point[] placeToPlacePoints = new Point[roofContour.Count];
            if (isRotated)
            {
                contourWidth = GetRangeY(roofContour, ref minY);
                contourHeight = GetRangeX(roofContour, ref minX);

                scaleY = 740d / contourWidth;
                scaleX = 500d / contourHeight;
            }

            // Runs before the field positions are computed and sent to the form.
            if (HasForm()) mainForm.FillLists(true);

            for (int i = 0; i < roofContour.Count; i++)
            {
                int j = (i + 1) % roofContour.Count;
                Tekla.Structures.Geometry3d.Point p1 = roofContour[i];
                Tekla.Structures.Geometry3d.Point p2 = roofContour[j];

                int p1X = 0;
                int p1Y = 0;
                int p2X = 0;
                int p2Y = 0;

                GetCoordinates(p1, p2, scaleX, scaleY, ref p1X, ref p2X, ref p1Y, ref p2Y);
                // Each field sits at the midpoint of one contour edge, including the closing edge.
                // Integer division truncates, so (3 + 6) / 2 gives 4.
                int newX = (p1X + p2X) / 2;
                int newY = (p1Y + p2Y) / 2;

                if (isRotated)
                {
                    fieldXs.Add(newY);
                    fieldYs.Add(newX);
                    // These are the offset vertex positions, one per contour point, sent to the
                    // form as corner positions.
                    placeToPlacePoints[i] = new Point(p1Y + 50, p1X + 20);
                }
                else
                {
                    fieldXs.Add(newX);
                    fieldYs.Add(newY);
                    placeToPlacePoints[i] = new Point(p1X + 50, p1Y + 20);
                }
            }

            fieldXs.Add(999);
            fieldYs.Add(999);

            if (HasForm()) mainForm.SetCornerTypePositions(placeToPlacePoints);
        }

        /// <summary>
        /// Depends on PlaceFields having created the field lists. The indexes string is kept for
        /// DrawContourToGUI.
        /// </summary>
        public static void PlaceFieldsForSecondLayer(Tekla.Structures.Geometry3d.Point first, Tekla.Structures.Geometry3d.Point second, string indexes)
        {
            secondLayerIndexes = indexes;

            double scaleX = 740d / contourWidth;
            double scaleY = 500d / contourHeight;
            if (isRotated)
            {
                scaleY = 740d / contourWidth;
                scaleX = 500d / contourHeight;
            }

            int p1X = 0;
            int p1Y = 0;
            int p2X = 0;
            int p2Y = 0;

            GetCoordinates(first, second, scaleX, scaleY, ref p1X, ref p2X, ref p1Y, ref p2Y);
            int newX = (p1X + p2X) / 2;
            int newY = (p1Y + p2Y) / 2;

            if (isRotated)
            {
                fieldXs.Add(newY);
                fieldYs.Add(newX);
                return;
            }

            fieldXs.Add(newX);
            fieldYs.Add(newY);
        }

        public static void PlacePeakMark(Tekla.Structures.Geometry3d.Point peak, int peakIndex, string sides)
        {
            double scaleX = 740d / contourWidth;
            double scaleY = 500d / contourHeight;

            System.Drawing.Font drawFont = new System.Drawing.Font(StringResources.GetString(15154), 16);
            System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 3);

            if (isRotated)
            {
                scaleY = 740d / contourWidth;
                scaleX = 500d / contourHeight;
            }
            // A default point serves only as the unused second argument to GetCoordinates. Only
            // the peak's own coordinates are used.
            Tekla.Structures.Geometry3d.Point temp = new Tekla.Structures.Geometry3d.Point();

            int p1X = 0;
            int p1Y = 0;
            int p2X = 0;
            int p2Y = 0;

            GetCoordinates(peak, temp, scaleX, scaleY, ref p1X, ref p2X, ref p1Y, ref p2Y);

            if (isRotated)
            {
                // The label is drawn on the first bitmap only, 20 px right of the scaled peak,
                // without the contour's 50/20 offset. Its number is peakIndex + 1, so index 0
                // shows as 1.
                firstGraphics.DrawString(StringResources.GetString(15143) + (peakIndex + 1), drawFont, blackPen.Brush, new PointF(p1Y + 20, p1X));
                if (HasForm()) mainForm.PlacePeakMark(p1Y, p1X, peakIndex, sides);
                return;
            }

            firstGraphics.DrawString(StringResources.GetString(15143) + (peakIndex + 1), drawFont, blackPen.Brush, new PointF(p1X + 20, p1Y));
            if (HasForm()) mainForm.PlacePeakMark(p1X, p1Y, peakIndex, sides);
        }

        public static void ClearSides()
        {
            if (HasForm()) mainForm.ClearSides();
        }

        public static void DrawContourToGUI()
        {
            // Set before the form check, so a run without a form still leaves a non-null value.
            if (secondLayerIndexes == null)
            {
                secondLayerIndexes = string.Empty;
            }

            if (!HasForm())
                return;

            // The form returns groups of points. The first group is drawn on the first bitmap, and
            // every later group on the second.
            System.Collections.Generic.List<System.Collections.Generic.List<Point>> newList = mainForm.SetFields(fieldXs, fieldYs, true, secondLayerIndexes);

            mainForm.SetCoords(contourXs, contourYs);

            for (int i = 0; i < newList.Count; i++)
            {
                foreach (var point in newList[i])
                {
                    if (i == 0)
                    {
                        mainForm.DrawAlfa(ref firstGraphics, point);
                    }
                    else
                    {
                        mainForm.DrawAlfa(ref secondGraphics, point);
                    }
                }
            }

            mainForm.Draw(firstImage, secondImage, thirdImage);
        }

        /// <summary>
        /// Scales each point relative to the contour minimum. Unrotated, Y is flipped so that
        /// larger model Y is higher on screen. Example: scale 0.1, minY 0, height 5000, Y 5000
        /// gives pixel 0. Rotated, Y is not flipped and runs left to right: Y 7400 at scale 0.1
        /// gives 740.
        /// </summary>
        static void GetCoordinates(Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2, double scaleX, double scaleY, ref int p1X, ref int p2X, ref int p1Y, ref int p2Y)
        {
            p1X = (int)Math.Round((p1.X * scaleX) - (minX * scaleX));
            p1Y = (int)Math.Round(((contourHeight * scaleY) - (p1.Y * scaleY)) + (minY * scaleY));
            p2X = (int)Math.Round((p2.X * scaleX) - (minX * scaleX));
            p2Y = (int)Math.Round(((contourHeight * scaleY) - (p2.Y * scaleY)) + (minY * scaleY));

            if (isRotated)
            {
                p1Y = (int)Math.Round((p1.Y * scaleY) - (minY * scaleY));
                p2Y = (int)Math.Round((p2.Y * scaleY) - (minY * scaleY));
            }
        }

        /// <summary>
        /// Lowers min in place, so a starting min of Double.MaxValue yields the true minimum.
        /// Returns the max minus that min, using pelnovel.Compare for the comparisons.
        /// </summary>
        static double GetRangeY(System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points, ref double min)
        {
            double result = Double.MinValue;

            foreach (Tekla.Structures.Geometry3d.Point p in points)
            {
                if (pelnovel.Compare.LT(p.Y, min))
                {
                    min = p.Y;
                }

                if (pelnovel.Compare.GT(p.Y, result))
                {
                    result = p.Y;
                }
            }

            return result - min;
        }

        /// <summary>
        /// Same as GetRangeY, but measured on X.
        /// </summary>
        static double GetRangeX(System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points, ref double min)
        {
            double result = Double.MinValue;

            foreach (Tekla.Structures.Geometry3d.Point p in points)
            {
                if (pelnovel.Compare.LT(p.X, min))
                {
                    min = p.X;
                }

                if (pelnovel.Compare.GT(p.X, result))
                {
                    result = p.X;
                }
            }

            return result - min;
        }
    }
}
