/*
 * Records drawing requests as items instead of drawing at once, so a picture can be measured,
 * scaled and painted later. The Draw methods only add items to a list. For a chosen purpose,
 * CountPropertiesForCurrentPurpose merges the boxes of the items that belong to that purpose and
 * are flagged for the used area, then derives the offset that puts the area's top-left corner at
 * the picture origin. Resize measures that area and scales the items to the requested picture
 * size. DrawAllItems then replays the items onto a Graphics, and each item filters by purpose
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using System.Drawing;
using pelnovel;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Saw_Report_SOLROVEL
{
    public class GraphicInterpreter
    {
        public GraphicInterpreter()
        {
            this.Reset();
        }

        /// <summary>
        /// Both sizes are measured from the box left by the last count. When no item was counted,
        /// the inverted start box makes them infinite.
        /// </summary>
        public double ActualPurposeUsedGraphicAreaHeight { get { double actualHeight = 0.0; if (_usedGraphicArea != null) { actualHeight = Math.Abs(_usedGraphicArea.MaxPoint.Y - _usedGraphicArea.MinPoint.Y); } return actualHeight; } }

        public double ActualPurposeUsedGraphicAreaWidth { get { double actualWidth = 0.0; if (_usedGraphicArea != null) { actualWidth = Math.Abs(_usedGraphicArea.MaxPoint.X - _usedGraphicArea.MinPoint.X); } return actualWidth; } }

        public GraphicInfoLabel Label { get { return _graphicInfoLabel; } }

        public List<RepresentationParameter> RepresentationParameters { get { return _representationParameters; } set { _representationParameters = value; } }

        public AABB UsedGraphicArea { get { return _usedGraphicArea; } }

        public Vector VectorToCoordSystemOrigin { get { return _vectorToCoordSystemOrigin; } }

        /// <summary>
        /// A null label is ignored and the earlier label is kept.
        /// </summary>
        public void AssignGraphicInfoLabel(GraphicInfoLabel label)
        {
            if (label != null)
            {
                _graphicInfoLabel = label;
            }
        }

        /// <summary>
        /// The area has to be counted first, because the offset is read from its corners.
        /// </summary>
        public void CountPropertiesForCurrentPurpose(PictureContentPurposeType purpose)
        {
            countUsedArea(purpose);
            countVectorToCoordSystemOrigin(purpose);
        }

        /// <summary>
        /// Nothing is drawn for a null Graphics. The offset passed in goes to every item as it is,
        /// so the caller chooses whether to pass VectorToCoordSystemOrigin.
        /// </summary>
        public void DrawAllItems(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null)
            {
                #region drawing all items (whole cycle bellow)

                foreach (GraphicInterpretationItem item in itemList)
                {
                    item.Draw(graphics, vectorToCoordSystemOrigin, purpose);
                }

                #endregion
            }
        }

        /// <summary>
        /// The angles arrive as doubles and are narrowed to float for Graphics.DrawArc.
        /// </summary>
        public void DrawArc(Pen pen, Rectangle rectangle, double startAngle, double sweepAngle, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemArc item = new GraphicInterpretationItemArc(purposes)
            {
                Pen = pen,
                Rectangle = rectangle,
                StartAngle = (float)startAngle,
                SweepAngle = (float)sweepAngle
            };

            itemList.Add(item);
        }

        /// <summary>
        /// all points are in 3D while the points must be in AABB sense 3D !!!!!!!!!!!!!!!
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="lineWidth"></param>
        /// <param name="bevelInclinationMark"></param>
        /// <param name="purposes"></param>
        public void DrawDoubleFillArrowedCutPlane(Pen pen, Point point1, Point point2, double lineWidth, BevelInclinationMarkType bevelInclinationMark, List<PictureContentPurposeType> purposes)
        {
            // Z is dropped so that the sort and the distances below work in the picture plane
            // only.
            List<Point> points = new List<Point>()
            {
                new Point(point1.X, point1.Y, 0.0),
                new Point(point2.X, point2.Y, 0.0)
            };
            Vector cutPlaneDirection = new Vector(0.0, 1.0, 0.0);

            // Down reverses the direction given to the comparer, so the two ends can be ordered
            // the other way round.
            if (bevelInclinationMark == BevelInclinationMarkType.Down)
            {
                cutPlaneDirection *= -1.0;
            }

            PointsComparer pointComparer = new PointsComparer(cutPlaneDirection);
            points.Sort(pointComparer);
            Point lowerPoint = points[0];
            Point upperPoint = points[1];
            // With 30 as the base, the gap is 1.8, the central line is 8.4, and the head length is
            // 8.4 * 0.618 = 5.1912. The first arrow ends 30 along the direction from lowerPoint
            // and the second ends 30 - (8.4 + 1.8) = 19.8 along it. upperPoint gives only that
            // direction, so the lengths do not depend on how far apart the two points are.
            double arrowLengthInWholeImage = 30.0;

            Vector vectorToCentralCurtPlanePoint = new Vector(upperPoint - lowerPoint);
            Point centralCurtPlanePoint = lowerPoint + (Point)(vectorToCentralCurtPlanePoint.GetNormal() * arrowLengthInWholeImage);
            double gap = 0.06 * arrowLengthInWholeImage;


            double centralLineLength = 0.28 * arrowLengthInWholeImage;
            double arrowHeadLength = centralLineLength * 0.618;
            Point oppositCurtPlanePoint = centralCurtPlanePoint - (Point)(vectorToCentralCurtPlanePoint.GetNormal() * (centralLineLength + gap));

            SolidBrush arrowBrush = new SolidBrush(pen.Color);
            // Both arrows start at lowerPoint. By position, 8.4 is passed as ArrowHeadLength and
            // 5.1912 as ArrowHeadWidth. The pen supplies only the colour.
            DrawFillArrow(arrowBrush, lowerPoint, centralCurtPlanePoint, lineWidth, centralLineLength, arrowHeadLength, purposes);
            DrawFillArrow(arrowBrush, lowerPoint, oppositCurtPlanePoint, lineWidth, centralLineLength, arrowHeadLength, purposes);
        }

        public void DrawFillArrow(SolidBrush brush, Point fromPoint, Point toPoint, double arrowLineWidth, double arrowHeadLength, double arrowHeadWidth, List<PictureContentPurposeType> purposes)
        {
            // The outline pen is made from the same brush, so the edge and the fill share one
            // colour.
            GraphicInterpretationItemArrow item = new GraphicInterpretationItemArrow(purposes)
            {
                FillArrow = true,
                Pen = new System.Drawing.Pen(brush),
                Brush = brush,
                FromPoint = fromPoint,
                ToPoint = toPoint,
                ArrowLineWidth = arrowLineWidth,
                ArrowHeadLength = arrowHeadLength,
                ArrowHeadWidth = arrowHeadWidth
            };

            itemList.Add(item);
        }

        public void DrawFillCircle(Brush brush, double centerX, double centerY, double radius, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemFillCircle item = new GraphicInterpretationItemFillCircle(purposes)
            {
                Brush = brush,
                CenterPoint = new Point(centerX, centerY, 0.0),
                Radius = radius
            };

            itemList.Add(item);
        }

        public void DrawFillEllipse(Brush brush, double x, double y, double width, double height, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemFillEllipse item = new GraphicInterpretationItemFillEllipse(purposes)
            {
                Brush = brush,
                X = x,
                Y = y,
                Width = width,
                Height = height
            };

            itemList.Add(item);
        }

        public void DrawFillPolygon(Brush brush, List<Point> polygonPoints, List<PictureContentPurposeType> purposes)
        {
            // A null or empty list adds no item. Unlike the other methods, the points are turned
            // into System.Drawing points here, when the item is added.
            if (polygonPoints != null)
            {
                if (polygonPoints.Count > 0)
                {
                    System.Drawing.Point[] graphicPoints = new System.Drawing.Point[polygonPoints.Count];
                    for (int i = 0; i < polygonPoints.Count; i++)
                    {
                        graphicPoints[i] = Tools.ConvertPointToGraphicPoint(polygonPoints[i]);
                    }

                    GraphicInterpretationItemFillPolygon item = new GraphicInterpretationItemFillPolygon(purposes)
                    {
                        Brush = brush,
                        PolygonPoints = graphicPoints,
                    };

                    itemList.Add(item);
                }
            }
        }

        public void DrawInvisiblePoint(Point point, List<PictureContentPurposeType> purposes)
        {
            // The point is copied into a new Point, so later changes to the caller's point do not
            // move this item. The other methods keep the references they are given.
            GraphicInterpretationItemVirtualPoint item = new GraphicInterpretationItemVirtualPoint(purposes)
            {
                Point = new Point(point)
            };

            itemList.Add(item);
        }

        public void DrawLine(Pen pen, Point p1, Point p2, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemLine item = new GraphicInterpretationItemLine(purposes)
            {
                Pen = pen,
                Point1 = p1,
                Point2 = p2
            };

            itemList.Add(item);
        }

        public void DrawSimpleArrow(Pen pen, Point fromPoint, Point toPoint, double arrowHeadLength, double arrowHeadWidth, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemArrow item = new GraphicInterpretationItemArrow(purposes)
            {
                FillArrow = false,
                FromPoint = fromPoint,
                ToPoint = toPoint,
                ArrowHeadLength = arrowHeadLength,
                ArrowHeadWidth = arrowHeadWidth,
                Pen = pen
            };

            itemList.Add(item);
        }

        public void DrawString(string s, Font font, Brush brush, Point point, StringFormat stringFormat, List<PictureContentPurposeType> purposes)
        {
            GraphicInterpretationItemString item = new GraphicInterpretationItemString(purposes)
            {
                String = s,
                Font = font,
                Brush = brush,
                Point = point,
                StringFormat = stringFormat
            };

            itemList.Add(item);
        }

        public void ExtendUsedGraphicAreaMaxPoint(Vector extensionVector) { }

        public void ExtendUsedGraphicAreaMinPoint(Vector extensionVector) { }

        public void Reset()
        {
            // Everything recorded so far is dropped, while the label and the representation
            // parameters are kept.
            itemList = new List<GraphicInterpretationItem>();
            _vectorToCoordSystemOrigin = new Vector();
            _usedGraphicArea = new AABB();
        }

        /// <summary>
        /// Take a 200 x 100 used area and a 400 x 300 target: factorX is 2 and factorY is 3. With
        /// keepAspectRatio both become 2 and the result is 400 x 200; without it the result is 400
        /// x 300. Items of every purpose are scaled. Afterwards the stored area and offset still
        /// describe the sizes before scaling, so CountPropertiesForCurrentPurpose has to run again
        /// before they are used for drawing.
        /// </summary>
        public void Resize(double finalPictureWidth, double finalPictureHeight, PictureContentPurposeType purpose, bool keepAspectRatio)
        {
            this.CountPropertiesForCurrentPurpose(purpose);

            // A zero width or height would divide by zero, and an infinite one (no item counted) would
            // scale them to nothing, so the items are then left unchanged.
            if (this.ActualPurposeUsedGraphicAreaWidth != 0.0 && !double.IsInfinity(this.ActualPurposeUsedGraphicAreaWidth))
            {
                if (this.ActualPurposeUsedGraphicAreaHeight != 0.0 && !double.IsInfinity(this.ActualPurposeUsedGraphicAreaHeight))
                {
                    double factorX = finalPictureWidth / this.ActualPurposeUsedGraphicAreaWidth;
                    double factorY = finalPictureHeight / this.ActualPurposeUsedGraphicAreaHeight;

                    if (keepAspectRatio)
                    {
                        #region Resizing to a factor which can cause that picture will have smaller size in one dimension than required

                        double factor = Math.Min(factorX, factorY);

                        this.reesizeAllItemsInOneDimensionToFactor(factor, factor);
                        #endregion
                    }
                    else
                    {
                        this.reesizeAllItemsInOneDimensionToFactor(factorX, factorY);
                    }
                }
            }
        }

        /// <summary>
        /// An item counts only if its purpose list is non-null and contains the purpose, and its
        /// used-area flag is set. Its box is recalculated first, then both of its corners are
        /// merged into the area.
        /// </summary>
        private void countUsedArea(PictureContentPurposeType purpose)
        {
            // Corners set as fields: the host stand-in's AABB constructor orders the corners, which would turn the
            // inverted start box into one covering everything.
            _usedGraphicArea = new AABB { MinPoint = new Point(double.MaxValue, double.MaxValue, 0.0), MaxPoint = new Point(double.MinValue, double.MinValue, 0.0) };

            foreach (GraphicInterpretationItem item in itemList)
            {
                if (item.Purposes != null)
                {
                    if (item.Purposes.Contains(purpose))
                    {
                        if (item.TakeIntoCalculationUsedArea)
                        {
                            item.CalculateBoundingBox();
                            AABB itemBndBox = item.BoundingBox;
                            letThereBeFreedom(itemBndBox.MinPoint, ref _usedGraphicArea);
                            letThereBeFreedom(itemBndBox.MaxPoint, ref _usedGraphicArea);
                        }
                    }
                }
            }
        }

        private void countVectorToCoordSystemOrigin(PictureContentPurposeType purpose)
        {
            // The offset is minus the left edge and minus the top (the largest Y). Together with
            // the Y flip the items apply, this puts the area's top-left corner at (0, 0). With
            // nothing counted, the offset becomes (-double.MaxValue, double.MaxValue).
            _vectorToCoordSystemOrigin = new Vector(_usedGraphicArea.MinPoint.X * -1, _usedGraphicArea.MaxPoint.Y * -1, 0.0);
        }

        /// <summary>
        /// Every item in the list is scaled, whatever its purpose.
        /// </summary>
        private void reesizeAllItemsInOneDimensionToFactor(double factorX, double factorY)
        {
            foreach (GraphicInterpretationItem item in itemList)
            {
                item.Resize(factorX, factorY);
            }
        }

        /// <summary>
        /// The box grows in X and Y only, and its corners are changed in place; Z is never touched.
        /// From the inverted start box, a first point (3, 7) sets both corners to (3, 7), because 3
        /// is below the huge minimum and above the huge negative maximum. A second point (1, 9)
        /// then gives a minimum of (1, 7) and a maximum of (3, 9).
        /// </summary>
        private void letThereBeFreedom(Point point, ref AABB bndngBox)
        {
            if (point != null)
            {
                #region point modification

                if (Compare.LT(point.X, bndngBox.MinPoint.X))
                {
                    bndngBox.MinPoint.X = point.X;
                }
                if (Compare.GT(point.X, bndngBox.MaxPoint.X))
                {
                    bndngBox.MaxPoint.X = point.X;
                }

                if (Compare.LT(point.Y, bndngBox.MinPoint.Y))
                {
                    bndngBox.MinPoint.Y = point.Y;
                }
                if (Compare.GT(point.Y, bndngBox.MaxPoint.Y))
                {
                    bndngBox.MaxPoint.Y = point.Y;
                }

                #endregion
            }
        }

        #region global variables for intepreting

        /// <summary>
        /// Rebuilt by each count, it holds the merged box for the purpose counted last.
        /// </summary>
        private AABB _usedGraphicArea;
        private Vector _vectorToCoordSystemOrigin;
        private List<GraphicInterpretationItem> itemList;
        private GraphicInfoLabel _graphicInfoLabel;
        private List<RepresentationParameter> _representationParameters;

        #endregion
    }
}
