using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using System.Drawing;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Saw_Report_SOLROVEL
{
    // The items GraphicInterpreter creates besides the arc. Points are in model units (Y up) until drawn; Resize
    // scales coordinates into new points (the caller's points are not moved); pen widths, arrow heads, dot radii
    // and fonts stay in picture pixels. Every item but the string counts in the used area.

    public class GraphicInterpretationItemLine : GraphicInterpretationItem
    {
        public GraphicInterpretationItemLine(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public Point Point1 { get; set; }

        public Point Point2 { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { Point1, Point2 });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                Point p1 = TransformPointToDrawCoordSystem(Point1, vectorToCoordSystemOrigin);
                Point p2 = TransformPointToDrawCoordSystem(Point2, vectorToCoordSystemOrigin);
                this.graphics.DrawLine(this.Pen, (float)p1.X, (float)p1.Y, (float)p2.X, (float)p2.Y);
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            Point1 = ItemScale.Point(Point1, factorX, factorY);
            Point2 = ItemScale.Point(Point2, factorX, factorY);
        }
    }

    /// <summary>
    /// An arrow from FromPoint to its tip at ToPoint: a line with a two-sided head, or, filled, a bar ArrowLineWidth
    /// wide and a solid head, in the brush.
    /// </summary>
    public class GraphicInterpretationItemArrow : GraphicInterpretationItem
    {
        public GraphicInterpretationItemArrow(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public double ArrowHeadLength { get; set; }

        public double ArrowHeadWidth { get; set; }

        public double ArrowLineWidth { get; set; }

        public bool FillArrow { get; set; }

        public Point FromPoint { get; set; }

        public Point ToPoint { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { FromPoint, ToPoint });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                Point from = TransformPointToDrawCoordSystem(FromPoint, vectorToCoordSystemOrigin);
                Point to = TransformPointToDrawCoordSystem(ToPoint, vectorToCoordSystemOrigin);
                Vector along = new Vector(to - from);
                if (along.GetLength() == 0.0) return;
                along = along.GetNormal();
                Vector across = new Vector(-along.Y, along.X, 0.0);
                Point headBase = to - (Point)(along * ArrowHeadLength);
                Point headLeft = headBase + (Point)(across * (ArrowHeadWidth / 2));
                Point headRight = headBase - (Point)(across * (ArrowHeadWidth / 2));

                if (FillArrow)
                {
                    Point barShift = (Point)(across * (ArrowLineWidth / 2));
                    this.graphics.FillPolygon(this.Brush, ItemScale.Pixels(from + barShift, headBase + barShift, headBase - barShift, from - barShift));
                    this.graphics.FillPolygon(this.Brush, ItemScale.Pixels(to, headLeft, headRight));
                }
                else
                {
                    this.graphics.DrawLine(this.Pen, (float)from.X, (float)from.Y, (float)to.X, (float)to.Y);
                    this.graphics.DrawLines(this.Pen, ItemScale.Pixels(headLeft, to, headRight));
                }
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            FromPoint = ItemScale.Point(FromPoint, factorX, factorY);
            ToPoint = ItemScale.Point(ToPoint, factorX, factorY);
        }
    }

    /// <summary>A dot of Radius picture pixels around CenterPoint.</summary>
    public class GraphicInterpretationItemFillCircle : GraphicInterpretationItem
    {
        public GraphicInterpretationItemFillCircle(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public Point CenterPoint { get; set; }

        public double Radius { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { new Point(CenterPoint.X - Radius, CenterPoint.Y - Radius, 0.0), new Point(CenterPoint.X + Radius, CenterPoint.Y + Radius, 0.0) });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                Point c = TransformPointToDrawCoordSystem(CenterPoint, vectorToCoordSystemOrigin);
                this.graphics.FillEllipse(this.Brush, (float)(c.X - Radius), (float)(c.Y - Radius), (float)(2 * Radius), (float)(2 * Radius));
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            CenterPoint = ItemScale.Point(CenterPoint, factorX, factorY);
        }
    }

    /// <summary>A filled ellipse in the box from (X, Y) over Width and Height.</summary>
    public class GraphicInterpretationItemFillEllipse : GraphicInterpretationItem
    {
        public GraphicInterpretationItemFillEllipse(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public double Height { get; set; }

        public double Width { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { new Point(X, Y, 0.0), new Point(X + Width, Y + Height, 0.0) });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                Point a = TransformPointToDrawCoordSystem(new Point(X, Y, 0.0), vectorToCoordSystemOrigin);
                Point b = TransformPointToDrawCoordSystem(new Point(X + Width, Y + Height, 0.0), vectorToCoordSystemOrigin);
                this.graphics.FillEllipse(this.Brush, (float)Math.Min(a.X, b.X), (float)Math.Min(a.Y, b.Y), (float)Math.Abs(b.X - a.X), (float)Math.Abs(b.Y - a.Y));
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            X *= factorX;
            Width *= factorX;
            Y *= factorY;
            Height *= factorY;
        }
    }

    public class GraphicInterpretationItemFillPolygon : GraphicInterpretationItem
    {
        public GraphicInterpretationItemFillPolygon(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public System.Drawing.Point[] PolygonPoints { get; set; }

        public override void CalculateBoundingBox()
        {
            List<Point> points = new List<Point>();
            foreach (System.Drawing.Point p in PolygonPoints) points.Add(new Point(p.X, p.Y, 0.0));
            this.SetBoundingBoxOfPoints(points);
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                System.Drawing.Point[] drawPoints = new System.Drawing.Point[PolygonPoints.Length];
                for (int i = 0; i < PolygonPoints.Length; i++)
                {
                    drawPoints[i] = Tools.ConvertPointToGraphicPoint(TransformPointToDrawCoordSystem(new Point(PolygonPoints[i].X, PolygonPoints[i].Y, 0.0), vectorToCoordSystemOrigin));
                }
                this.graphics.FillPolygon(this.Brush, drawPoints);
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            for (int i = 0; i < PolygonPoints.Length; i++)
            {
                PolygonPoints[i] = new System.Drawing.Point(Tools.ConvertDoubleToAccurateInteger(PolygonPoints[i].X * factorX), Tools.ConvertDoubleToAccurateInteger(PolygonPoints[i].Y * factorY));
            }
        }
    }

    /// <summary>A text whose layout point is Point; it does not count in the used area.</summary>
    public class GraphicInterpretationItemString : GraphicInterpretationItem
    {
        public GraphicInterpretationItemString(List<PictureContentPurposeType> purposes) : base(purposes) { }

        public Font Font { get; set; }

        public Point Point { get; set; }

        public string String { get; set; }

        public StringFormat StringFormat { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { Point });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose)
        {
            if (graphics != null && purposes.Contains(purpose))
            {
                this.graphics = graphics;
                Point p = TransformPointToDrawCoordSystem(Point, vectorToCoordSystemOrigin);
                this.graphics.DrawString(String, Font, this.Brush, (float)p.X, (float)p.Y, StringFormat ?? StringFormat.GenericDefault);
            }
        }

        public override void Resize(double factorX, double factorY)
        {
            Point = ItemScale.Point(Point, factorX, factorY);
        }
    }

    /// <summary>An invisible point: draws nothing, but stretches the used area to itself.</summary>
    public class GraphicInterpretationItemVirtualPoint : GraphicInterpretationItem
    {
        public GraphicInterpretationItemVirtualPoint(List<PictureContentPurposeType> purposes) : base(purposes) { this.takeIntoCalculationUsedArea = true; }

        public Point Point { get; set; }

        public override void CalculateBoundingBox()
        {
            this.SetBoundingBoxOfPoints(new List<Point> { Point });
        }

        public override void Draw(Graphics graphics, Vector vectorToCoordSystemOrigin, PictureContentPurposeType purpose) { }

        public override void Resize(double factorX, double factorY)
        {
            Point = ItemScale.Point(Point, factorX, factorY);
        }
    }

    static class ItemScale
    {
        public static Point Point(Point p, double factorX, double factorY)
        {
            return new Point(p.X * factorX, p.Y * factorY, p.Z);
        }

        public static PointF[] Pixels(params Point[] points)
        {
            PointF[] result = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++) result[i] = new PointF((float)points[i].X, (float)points[i].Y);
            return result;
        }
    }
}
