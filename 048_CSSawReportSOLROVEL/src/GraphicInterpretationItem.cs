/*
 * Defines drawable items whose drawing is put off until later. Each item keeps its own geometry, a
 * brush, a pen and the picture purposes it belongs to, and can report a bounding box, scale itself
 * and paint itself onto a Graphics. The base class turns point lists into a box through Tools and
 * maps model points into picture coordinates. The arc item keeps a rectangle with start and sweep
 * angles, draws only for a matching purpose and records the time each draw takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using System.Drawing;
using System.Collections;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Saw_Report_SOLROVEL
{
    public abstract class GraphicInterpretationItem
    {
        /// <summary>
        /// Every item starts out excluded from the used-area count. The flag is protected, so only
        /// a subclass can switch it on, and the arc class here leaves it false.
        /// </summary>
        public GraphicInterpretationItem(List<PictureContentPurposeType> purposes)
        {
            this.purposes = purposes;
            this.takeIntoCalculationUsedArea = false;
        }

        public AABB BoundingBox { get { return _boundingBox; } }

        public Brush Brush { get { return _brush; } set { _brush = value; } }

        public Pen Pen { get { return _pen; } set { _pen = value; } }

        public List<PictureContentPurposeType> Purposes { get { return purposes; } }

        public bool TakeIntoCalculationUsedArea { get { return takeIntoCalculationUsedArea; } }

        public abstract void CalculateBoundingBox();

        public abstract void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose);

        public abstract void Resize(double factorX, double factorY);

        /// <summary>
        /// A null list leaves the previous box as it was. Otherwise Tools builds the box from an
        /// ArrayList copy of the points.
        /// </summary>
        protected virtual void SetBoundingBoxOfPoints(List<Point> pointList)
        {
            if (pointList != null)
            {
                ArrayList tmlArrayList = new ArrayList(pointList);
                this._boundingBox = Tools.GetBoundingBoxOfShape(tmlArrayList);
            }
        }

        /// <summary>
        /// Y is negated for both the point and the offset before they are added. With the offset
        /// (-5, -100), as counted for a used area from (5, 0) to (50, 100), the point (5, 100)
        /// lands at (0, 0) and (50, 0) lands at (45, 100). The area's top-left corner thus becomes
        /// the picture origin, and Y grows downwards.
        /// </summary>
        protected Point TransformPointToDrawCoordSystem(Point point, Vector vectorToCoordSystemOrigin)
        {
            Point rtnV = new Point(point.X, -point.Y, 0.0);
            Vector tmpVTCSO = new Vector(((Point)vectorToCoordSystemOrigin).X, -((Point)vectorToCoordSystemOrigin).Y, 0.0);
            return rtnV + (Point)tmpVTCSO;
        }

        #region global variables

        protected Graphics graphics;
        protected List<PictureContentPurposeType> purposes;
        protected bool takeIntoCalculationUsedArea;
        private AABB _boundingBox;
        private Brush _brush;
        private Pen _pen;

        #endregion
    }

    #region derived classes

    public class GraphicInterpretationItemArc : GraphicInterpretationItem
    {
        public GraphicInterpretationItemArc(List<PictureContentPurposeType> purposes) : base(purposes) { }

        public Rectangle Rectangle { get { return _rectangle; } set { _rectangle = value; } }

        public float StartAngle { get { return _startAngle; } set { _startAngle = value; } }

        public float SweepAngle { get { return _sweepAngle; } set { _sweepAngle = value; } }

        /// <summary>
        /// The box comes from two opposite corners of the whole rectangle, so the angles play no
        /// part and a short arc still reports the bounds of the full ellipse.
        /// </summary>
        public override void CalculateBoundingBox()
        {
            List<Point> tmpPL = new List<Point>();
            tmpPL.Add(new Point(Rectangle.Left, Rectangle.Bottom));
            tmpPL.Add(new Point(Rectangle.Right, Rectangle.Top));
            this.SetBoundingBoxOfPoints(tmpPL);
        }

        public override void Draw(System.Drawing.Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null)
            {
                this.graphics = graphics;

                // Items whose purpose list lacks the requested purpose are skipped without notice,
                // so one item list can serve several pictures.
                if (purposes.Contains(purpose))
                {
                    System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch(); sw.Start();

                    // The rectangle goes through Tekla points so that it gets the same flip and
                    // shift as other items, then back to a Rectangle for DrawArc.
                    List<Point> tmpPL = Tools.ConvertSystemDrawingRectangleToTSPointList(this.Rectangle);
                    for (int i = 0; i < tmpPL.Count; i++)
                    {
                        Point tmpP = tmpPL[i];
                        tmpPL[i] = TransformPointToDrawCoordSystem(tmpP, vectorToCoordSystemOrigin);
                    }

                    Rectangle tmpRect = Tools.ConvertTSPointListToSystemDrawingRectangle(tmpPL);

                    this.graphics.DrawArc(this.Pen, tmpRect, this.StartAngle, this.SweepAngle);


                    sw.Stop();
                    // Time is added under a key that names the concrete item class, so arc drawing
                    // is summed apart from other item types.
                    TimeMonitorManager.GetInstance().GetTimeMonitor(TimeMonitorManager.TIME_MONITOR_NAME_ImageCreation_drawingImageParts).AddTimeToMonitoredIssue("Item class " + this.GetType().ToString(), sw.Elapsed);
                }
            }
        }

        /// <summary>
        /// Each edge is scaled about the picture origin, not the rectangle's centre. For X 10, Y
        /// 20, W 30, H 40 and factors 2 and 0.5, left/right 10/40 become 20/80 and top/bottom 20/60
        /// become 10/30, which gives X 20, Y 10, W 60, H 20.
        /// </summary>
        public override void Resize(double factorX, double factorY)
        {
            Rectangle tmpRectOld = this.Rectangle;
            double tmpL = tmpRectOld.Left * factorX;
            Rectangle tmpRectOld2 = this.Rectangle;
            double tmpR = tmpRectOld2.Right * factorX;
            Rectangle tmpRectOld3 = this.Rectangle;
            double tmpT = tmpRectOld3.Top * factorY;
            Rectangle tmpRectOld4 = this.Rectangle;
            double tmpB = tmpRectOld4.Bottom * factorY;

            int tmpWidth = Tools.ConvertDoubleToAccurateInteger(tmpR - tmpL);
            // Bottom - Top: a Rectangle's Bottom lies at Y + Height (Top - Bottom gave a negative height, which moved
            // the arc down by its height).
            int tmpHeight = Tools.ConvertDoubleToAccurateInteger(tmpB - tmpT);
            int tmpX = Tools.ConvertDoubleToAccurateInteger(tmpL);
            int tmpY = Tools.ConvertDoubleToAccurateInteger(tmpT);

            this.Rectangle = new Rectangle(tmpX, tmpY, tmpWidth, tmpHeight);
        }

        private Rectangle _rectangle;
        private float _startAngle, _sweepAngle;
    }
}
#endregion
