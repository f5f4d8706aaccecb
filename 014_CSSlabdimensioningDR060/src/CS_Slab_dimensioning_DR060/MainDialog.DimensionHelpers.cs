/*
 * Helpers for the slab dimensioning dialog. For parts selected in the open GA drawing, they find
 * grid lines near a point, build point lists for grid and part dimensions, sort contour edges by
 * direction, order parts by position, and draw dimension sets, lines and marks into the shared
 * view. DoDimensioningWork has the signature of a BackgroundWorker DoWork handler: it reads the
 * form settings, collects the selected drawing parts that pass objectFilter, sets view from the
 * first part and passes the parts to CreateDimensions. UpdateProgress and OnWorkCompleted drive
 * the progress bar and the status text. CreateDimensionSet2, DrawPartDimension and
 * FormatDimensionValue all draw into or format for view, so view must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Tekla.Structures.Drawing;
using Tekla.Structures.Model.Operations;
using Drawings = pelnovel.Drawings;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;

using pelnovel;
using DimensionHandler = Tekla.Structures.Drawing.StraightDimensionSetHandler;

namespace CS_Slab_dimensioning_DR060
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Adds grid-dimension point lists to dimensionAssociations for gLocation. The gCenter to
        /// gLength direction picks the branch: one branch scans horizontalGridLines and the other
        /// scans verticalGridLines, and any other direction adds nothing. Each matching grid line
        /// either extends an existing entry or starts a new entry of [point on grid line,
        /// gLocation]. The return value is true whenever the list is non-empty after the call, and
        /// that includes entries added by earlier calls.
        /// </summary>
        private bool AddGridDimensions(Point gCenter, Point gLength, Point gLocation, ref List<CombinedDimension> dimensionAssociations)
        {
            bool ok = false;

            // Both for(;;) loops run exactly once, because each ends in an unconditional break.
            for (; ; )
            {
                Vector direction = new Tekla.Structures.Geometry3d.Line(gCenter, gLength).Direction;

                for (; ; )
                {
                    direction.Normalize();
                    // Point is a reference type, so this also sets Z to 0 on the caller's point.
                    // Distances and intersections are then taken in the drawing plane.
                    gLocation.Z = 0;
                    if (Compare.NZ(direction.X) && Compare.ZR(direction.Y))
                    {
                        //parallel to grid X
                        for (int i = 0; i < horizontalGridLines.Count; i++)
                        {
                            double distance = Distance.PointToLine(gLocation, horizontalGridLines[i]);
                            // A grid line is used only when its distance from gLocation passes
                            // both bounds, gridMaxDistance and 3.
                            if (Compare.LE(distance, gridMaxDistance) && Compare.GE(distance, 3))
                            {
                                // A fresh PointList is created for each grid line, and it is used
                                // only if a new entry is started.
                                PointList newPL1 = new Tekla.Structures.Drawing.PointList();
                                List<Point> points = new List<Point>();
                                // The probe segment runs across the horizontal grid lines through
                                // gLocation, 2·gridMaxDistance long. For example, with
                                // gridMaxDistance 5000 and gLocation (1000,2000,0), it runs from
                                // (1000,-3000,0) to (1000,7000,0), and its crossing with the grid
                                // line gives the dimension's grid-side point.
                                if (Intersect.IntersectLineToLineSegment3D(horizontalGridLines[i], new LineSegment(gLocation + new Point(0, gridMaxDistance * -1, 0), new Point(0, gridMaxDistance, 0) + gLocation), ref points))
                                {
                                    if (points.Count > 0)
                                    {
                                        bool addNewLine = false;

                                        if (dimensionAssociations.Count == 0)
                                        { addNewLine = true; }
                                        else
                                        {
                                            int extraCount = 0;
                                            // extraCount receives the position of the first entry
                                            // for the same grid line index and direction that
                                            // still has fewer than 3 points, or -1 if there is
                                            // none.
                                            if (FindMatchingDimension(dimensionAssociations, i, Constants.gridDirectionType.HORIZONTAL, out extraCount) == true)
                                            {
                                                // The merge only happens when gLocation lies behind
                                                // the entry's first point. In that case a copy of
                                                // gLocation is moved onto that line and added. Otherwise
                                                // a separate dimension is started.
                                                Point projectedLocation = new Point(gLocation);
                                                if (ProjectPointOntoLine(dimensionAssociations[extraCount].pointList[0], dimensionAssociations[extraCount].pointList[1], ref projectedLocation) == true)
                                                {
                                                    // After this Add the entry holds 3 points, so
                                                    // FindMatchingDimension no longer matches it. A
                                                    // later point for the same grid line therefore
                                                    // starts a new entry.
                                                    dimensionAssociations[extraCount].pointList.Add(projectedLocation);
                                                }
                                                else
                                                {
                                                    addNewLine = true;
                                                }
                                            }
                                            else
                                            {
                                                addNewLine = true;
                                            }
                                        }
                                        if (addNewLine == true)
                                        {
                                            // The point on the grid line goes first and gLocation
                                            // second. ProjectPointOntoLine later uses pointList[0]
                                            // to pointList[1] as the line direction.
                                            newPL1.Add(points[0]);
                                            newPL1.Add(gLocation);
                                            CombinedDimension cd = new CombinedDimension();
                                            cd.pointList = newPL1;
                                            cd.gridType = Constants.gridDirectionType.HORIZONTAL;
                                            cd.listIndex = i;
                                            dimensionAssociations.Add(cd);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Compare.ZR(direction.X) && Compare.NZ(direction.Y))
                    {
                        //parallel to grid Y
                        for (int i = 0; i < verticalGridLines.Count; i++)
                        {
                            double distance = Distance.PointToLine(gLocation, verticalGridLines[i]);
                            if (Compare.LE(distance, gridMaxDistance) && Compare.GE(distance, 3))
                            {
                                PointList newPL2 = new Tekla.Structures.Drawing.PointList();
                                List<Point> points = new List<Point>();
                                // This is the horizontal counterpart of the vertical probe:
                                // gLocation ±gridMaxDistance along X, and the two-argument Point
                                // constructor leaves Z at 0.
                                LineSegment lengthLineSegment = new LineSegment(gLocation + new Point(-1 * gridMaxDistance, 0), new Point(gridMaxDistance, 0) + gLocation);
                                if (Intersect.IntersectLineToLineSegment3D(verticalGridLines[i], lengthLineSegment, ref points))
                                {
                                    if (points.Count > 0)
                                    {
                                        bool addNewLine = false;

                                        if (dimensionAssociations.Count == 0)
                                        { addNewLine = true; }
                                        else
                                        {
                                            int extraCount = 0;
                                            if (FindMatchingDimension(dimensionAssociations, i, Constants.gridDirectionType.VERTICAL, out extraCount) == true)
                                            {
                                                // As in the horizontal branch, a copy of
                                                // gLocation is projected and added only when the
                                                // projection succeeds.
                                                Point projectedLocation = new Point(gLocation);
                                                if (ProjectPointOntoLine(dimensionAssociations[extraCount].pointList[0], dimensionAssociations[extraCount].pointList[1], ref projectedLocation) == true)
                                                {
                                                    dimensionAssociations[extraCount].pointList.Add(projectedLocation);
                                                }
                                                else
                                                {
                                                    addNewLine = true;
                                                }
                                            }
                                            else
                                            {
                                                addNewLine = true;
                                            }
                                        }
                                        if (addNewLine == true)
                                        {
                                            newPL2.Add(points[0]);
                                            newPL2.Add(gLocation);
                                            CombinedDimension cd = new CombinedDimension();
                                            cd.pointList = newPL2;
                                            cd.gridType = Constants.gridDirectionType.VERTICAL;
                                            cd.listIndex = i;
                                            dimensionAssociations.Add(cd);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
                // This counts every entry in the list, not only the ones added in this call.
                if (dimensionAssociations.Count > 0)
                { ok = true; }
                break;
            }

            return ok;

        }

        /// <summary>
        /// Collects [pCenter, crossing point] pairs for every grid line in allGridLines that is
        /// parallel or antiparallel to direction and passes the distance bounds. The crossing is
        /// found on a segment through pCenter perpendicular to direction. The output list is always
        /// created, and the method returns true only if it holds at least one pair.
        /// </summary>
        private bool CollectPartDimensions(Vector direction, Point pCenter, out List<PointList> m_pCollection)
        {
            m_pCollection = new List<PointList>();
            // This rotates direction a quarter turn in XY and scales it to the search reach. For
            // example, direction (1,0,0) with gridMaxDistance 5000 gives (0,-5000,0).
            Vector perpDirection = new Vector(direction.Y, -1 * direction.X, direction.Z) * gridMaxDistance;

            // pOrigin refers to the same Point object as pCenter. Setting its Z therefore also
            // flattens pCenter, and the caller's point, before pCenter is used for the segment and
            // the distances.
            Point pOrigin = pCenter;
            pOrigin.Z = 0;      //project the line onto the plane with wich we want to work!!

            LineSegment diagonalLineSegment = new LineSegment(pCenter - perpDirection, pCenter + perpDirection);

            for (int i = 0; i < allGridLines.Count; i++)
            {
                Vector vect = allGridLines[i].Direction;
                vect.Normalize();
                // The grid direction is normalized first, while direction is compared as passed
                // in. Both senses are accepted, so grid lines drawn either way match.
                if (PolygonHelper.AreVectorsEqual(direction, vect) || PolygonHelper.AreVectorsEqual(direction * -1, vect))
                {
                    double distance = Distance.PointToLine(pCenter, allGridLines[i]);
                    if (Compare.LE(distance, gridMaxDistance) && Compare.GE(distance, 3))
                    {
                        List<Point> points = new List<Point>();

                        if (Intersect.IntersectLineToLineSegment3D(allGridLines[i], diagonalLineSegment, ref points))
                        {
                            if (points.Count > 0)
                            {
                                PointList pL = new PointList();
                                pL.Add(pCenter);
                                pL.Add(points[0]);
                                m_pCollection.Add(pL);
                            }
                        }
                    }
                }
            }
            if (m_pCollection.Count > 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Does a linear search in list order for the first entry with the same listIndex, fewer
        /// than 3 points and the same gridType. It returns true and that entry's position, or false
        /// and -1.
        /// </summary>
        private bool FindMatchingDimension(List<CombinedDimension> dimensionList, int index, Constants.gridDirectionType gridType, out int listIndex)
        {
            bool ok = false;
            int inIndex = -1;
            for (int i = 0; i < dimensionList.Count; i++)
            {
                if ((dimensionList[i].listIndex == index) && (dimensionList[i].pointList.Count < 3))
                {
                    if (gridType == dimensionList[i].gridType)
                    {
                        inIndex = i;
                        ok = true;
                        break;
                    }
                }
            }
            listIndex = inIndex;
            return ok;
        }
        /// <summary>
        /// Computes value, the signed length of p3 - p1 measured along the unit p1 to p2 direction.
        /// When the comparison accepts value against 0, p3 is replaced by p1 + dir·value and the
        /// method returns true; otherwise p3 is left unchanged. For example, p1 (0,0), p2 (10,0)
        /// and p3 (-4,3) give value -4 and the point (-4,0).
        /// </summary>
        private bool ProjectPointOntoLine(Point p1, Point p2, ref Point p3)
        {
            bool ok = false;
            Vector lineDir = new Vector(p2 - p1);
            lineDir.Normalize();
            for (; ; )
            {
                double value = lineDir.Dot(new Vector(p3 - p1));

                if (Compare.LT(value, 0))
                {
                    p3 = p1 + (Point)(lineDir * value);
                    ok = true;
                }
                break;
            }
            return ok;
        }

        /// <summary>
        /// Walks the contour edges, including the closing edge from the last point back to the
        /// first, and appends each edge to one of three lists. Edges along direction go to eLength,
        /// edges along perpDirection go to ePrepLength, and all others go to eDiagonal. Reversed
        /// edges are flipped so that stored segments point the same way as the reference vector.
        /// The lists are appended to and not cleared.
        /// </summary>
        private void ClassifyPolygonEdges(Tekla.Structures.Model.Polygon contour, Vector direction, Vector perpDirection, ref List<LineSegment> eLength, ref List<LineSegment> ePrepLength, ref List<LineSegment> eDiagonal)
        {
            // Vector is a reference type, so normalizing here changes the caller's vectors too.
            direction.Normalize();
            perpDirection.Normalize();
            for (int i = 0; i < contour.Points.Count; i++)
            {
                int tempI = i + 1;
                // This wraps the index past the last point back to 0, which produces the closing
                // edge.
                if (Compare.GE(tempI, contour.Points.Count))
                { tempI = 0; }
                LineSegment tempLine = new LineSegment(contour.Points[i] as Point, contour.Points[tempI] as Point);

                Vector compDirection = tempLine.GetDirectionVector();
                compDirection.Normalize();
                if (PolygonHelper.AreVectorsEqual(compDirection, direction) == true)
                {
                    eLength.Add(tempLine);
                }
                else if (PolygonHelper.AreVectorsEqual(compDirection, direction * -1) == true)
                {
                    // For example, a square (0,0),(10,0),(10,5),(0,5) with direction +X: the edge
                    // (10,5)-(0,5) runs along -X, so it is stored as (0,5)-(10,5).
                    eLength.Add(new LineSegment(tempLine.Point2, tempLine.Point1));
                }
                else if (PolygonHelper.AreVectorsEqual(compDirection, perpDirection) == true)
                {
                    ePrepLength.Add(tempLine);
                }
                else if (PolygonHelper.AreVectorsEqual(compDirection, perpDirection * -1) == true)
                {
                    ePrepLength.Add(new LineSegment(tempLine.Point2, tempLine.Point1));
                }
                else
                {
                    eDiagonal.Add(tempLine);
                }
            }
        }

        /// <summary>
        /// A comparison suitable for List.Sort. It orders parts by the X of their coordinate-system
        /// origin, then by Y, and returns 0 when both pass neither comparison.
        /// </summary>
        private int ComparePartPositions(PartTypes p1, PartTypes p2)
        {
            int i = 0;

            Tekla.Structures.Model.Part cP1 = p1.modelPart;
            Tekla.Structures.Model.Part cP2 = p2.modelPart;

            // Select reloads each part from the model before its coordinate system is read.
            cP1.Select();
            cP2.Select();
            Point cp1_m = cP1.GetCoordinateSystem().Origin;

            Point cp2_m = cP2.GetCoordinateSystem().Origin;

            if (Compare.GT(cp1_m.X, cp2_m.X))
            { i = 1; }
            else if (Compare.LT(cp1_m.X, cp2_m.X))
            { i = -1; }
            else if (Compare.GT(cp1_m.Y, cp2_m.Y))
            { i = 1; }
            else if (Compare.LT(cp1_m.Y, cp2_m.Y))
            { i = -1; }
            return i;
        }

        /// <summary>
        /// Loads the named straight-dimension attributes for prt and creates one dimension set in
        /// view through mPoints, at distance 0. mPoints needs at least two points.
        /// </summary>
        private void CreateDimensionSet2(PointList mPoints, string format, Tekla.Structures.Drawing.Part prt)
        {
            StraightDimensionSet.StraightDimensionSetAttributes attributes = new StraightDimensionSet.StraightDimensionSetAttributes(prt);
            attributes.LoadAttributes(format);

            Vector projectionAxis = new Vector(mPoints[1] - mPoints[0]);
            projectionAxis.Normalize();
            // This rotates the first-segment direction a quarter turn in XY to give the side the
            // dimension is placed on. For example, (1,0) becomes (0,-1).
            projectionAxis = new Vector(projectionAxis.Y, projectionAxis.X * -1, 0);

            DimensionHandler dharndler = new DimensionHandler();

            StraightDimensionSet straightDimensionSet = dharndler.CreateDimensionSet(view, mPoints, projectionAxis, 0, attributes);
        }

        /// <summary>
        /// Inserts a solid line between insPoints[0] and insPoints[1] in the colour of the named
        /// dimension attributes. It then places the marks pre1, pre2, suf2 and suf1 in a row along
        /// that line, each offset sideways by its own height. pre2 and suf1 are used
        /// unconditionally, while pre1 and suf2 may be null and are then skipped.
        /// </summary>
        private void DrawPartDimension(Tekla.Structures.Drawing.Part part, Tekla.Structures.Drawing.PointList insPoints, string dimensionAttributesString, string pre, string suf, pelnovel.Drawings.DrawingPartMark pre1, pelnovel.Drawings.DrawingPartMark pre2, pelnovel.Drawings.DrawingPartMark suf2, pelnovel.Drawings.DrawingPartMark suf1, int typeDirectionX_Y)
        {
            StraightDimensionSet.StraightDimensionSetAttributes dimensionAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part);
            dimensionAttributes.LoadAttributes(dimensionAttributesString);

            Tekla.Structures.Drawing.Line.LineAttributes lAttributes = new Tekla.Structures.Drawing.Line.LineAttributes();
            LineTypeAttributes lineTypeAttri = lAttributes.Line;

            DrawingColors orgColor = dimensionAttributes.Color;

            lineTypeAttri.Color = orgColor;
            lineTypeAttri.Type = LineTypes.SolidLine;

            Tekla.Structures.Drawing.Line line = new Tekla.Structures.Drawing.Line(view, insPoints[0], insPoints[1], lAttributes);
            ((DatabaseObject)line).Insert();
            // This sign sets which side of the line the marks are placed on, through the
            // -lineDirectionFlip factor in every Draw offset.
            int lineDirectionFlip = -1;


            Vector lY = new Vector(line.StartPoint - line.EndPoint);
            lY.Z = 0;

            // lX is the unit normal of the line in XY. It is the direction of each mark's sideways
            // offset.
            Vector lX = new Vector(lY.Y, -lY.X, 0);
            lX.Normalize();

            // When this test on the start and end coordinates selects 1, line2 is built reversed
            // and every sideways offset changes sign.
            if ((Compare.GE(line.StartPoint.X, line.EndPoint.X) && Compare.GE(line.StartPoint.Y, line.EndPoint.Y)) || (Compare.GT(line.StartPoint.X, line.EndPoint.X) && Compare.LT(line.StartPoint.Y, line.EndPoint.Y)))
            {
                lineDirectionFlip = 1;
            }

            // The view scale serves as the gap between the line and the marks and between marks.
            double txtDisMag = view.Attributes.Scale;

            // The symbol angle is set from the line before TotalSize is read, so the heights and
            // widths below are taken after the angle is set.
            pre2.SetSymbolAngle(line);

            double pre2Height = pre2.TotalSize.Height + txtDisMag;
            suf1.SetSymbolAngle(line);

            double suf1Height = suf1.TotalSize.Height + txtDisMag;

            double pre1Height = 0;
            if (pre1 != null)
            {
                pre1Height = pre1.TotalSize.Height + txtDisMag;
            }

            double suf2Height = 0;
            if (suf2 != null)
            {
                suf2Height = suf2.TotalSize.Height + txtDisMag;
            }

            Tekla.Structures.Drawing.Line line2 = new Tekla.Structures.Drawing.Line(view, line.StartPoint, line.EndPoint);
            if (lineDirectionFlip == 1)
            {
                line2.StartPoint = line.EndPoint;
                line2.EndPoint = line.StartPoint;
            }

            AlongLinePlacing placement = new AlongLinePlacing(insPoints[0], insPoints[1]);

            Point drawInsPoint = pelnovel.Geo.GetCenterPoint2D(insPoints[0], insPoints[1]);

            Point drawTextPoint = insPoints[0];
            Point draw2TextPoint = insPoints[1];

            // typeDirectionX_Y selects the span the marks are centred on. A value of 1 uses
            // insPoints[0] to the midpoint, 2 uses the midpoint to insPoints[1], and any other
            // value uses the whole line.
            if (typeDirectionX_Y == 1)
            {
                draw2TextPoint = drawInsPoint;
            }
            else if (typeDirectionX_Y == 2)
            {
                drawTextPoint = drawInsPoint;
            }


            // This sums the widths of the marks that have width, less half a gap each. The same
            // rule advances the cursor during drawing.
            double totalTextLength = 0;
            if (pre2.TotalSize.Width > 0)
            {
                totalTextLength += pre2.TotalSize.Width - txtDisMag / 2;
            }
            if (suf1.TotalSize.Width > 0)
            {
                totalTextLength += suf1.TotalSize.Width - txtDisMag / 2;
            }
            if ((suf2 != null) && suf2.TotalSize.Width > 0)
            {
                totalTextLength += suf2.TotalSize.Width - txtDisMag / 2;
            }
            if ((pre1 != null) && pre1.TotalSize.Width > 0)
            {
                totalTextLength += pre1.TotalSize.Width - txtDisMag / 2;
            }           

            Vector pFlowDirection = new Vector(draw2TextPoint - drawTextPoint);
            pFlowDirection.Normalize();

            // The start point is chosen so the row of marks is centred on the chosen span. For
            // example, a span from x 0 to 1000 with a total width of 300 gives a start at x 350.
            Point optPoint = pelnovel.Geo.GetCenterPoint2D(drawTextPoint, draw2TextPoint);
            optPoint -= (Point)(pFlowDirection * (totalTextLength / 2));

            // totalTextLength is reused here as a running cursor along pFlowDirection. The marks
            // are laid out in the order pre1, pre2, suf2, suf1.
            totalTextLength = 0;
            if (createPrefix == true)
            {
                if ((pre1 != null) && (pre1.TotalSize.Width > 0))
                {
                    pre1.Draw(line2, new Point(optPoint + (Point)(pFlowDirection * totalTextLength) + (Point)(lX * -lineDirectionFlip * pre1Height)));
                    totalTextLength += pre1.TotalSize.Width - txtDisMag / 2;
                }

                if (pre2.TotalSize.Width > 0)
                {
                    pre2.Draw(line2, new Point(optPoint + (Point)(pFlowDirection * totalTextLength) + (Point)(lX * -lineDirectionFlip * pre2Height)));
                    totalTextLength += pre2.TotalSize.Width - txtDisMag / 2;
                }

                if ((suf2 != null) && (suf2.TotalSize.Width > 0))
                {
                    suf2.Draw(line2, new Point(optPoint + (Point)(pFlowDirection * totalTextLength) + (Point)(lX * -lineDirectionFlip * suf2Height)));
                    totalTextLength += suf2.TotalSize.Width - txtDisMag / 2;
                }

            }

            // If createPrefix is false, the cursor is still 0 here, so suf1 is drawn at the start
            // point.
            if (createSuffix == true)
            {
                if (suf1.TotalSize.Width > 0)
                {
                    suf1.Draw(line2, new Point(optPoint + (Point)(pFlowDirection * totalTextLength) + (Point)(lX * -lineDirectionFlip * suf1Height)));
                }
            }
        }

        /// <summary>
        /// Builds text attributes that take the font and frame type from the named dimension
        /// attributes. The frame is mapped between the two FrameTypes enums, and any unlisted frame
        /// keeps the default. The attributes use fixed along-line placing in the top-left quarter
        /// with no word wrapping.
        /// </summary>
        private Tekla.Structures.Drawing.Text.TextAttributes CreateDimensionTextAttributes(string dimAttribs, Tekla.Structures.Drawing.Part part)
        {
            StraightDimensionSet.StraightDimensionSetAttributes dimensionAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part);
            dimensionAttributes.LoadAttributes(dimAttribs);

            Tekla.Structures.Drawing.Text.TextAttributes tAttrib = new Tekla.Structures.Drawing.Text.TextAttributes();

            tAttrib.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.AlongLinePlacingType();
            tAttrib.Font = dimensionAttributes.Text.Font;

            Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes fT = dimensionAttributes.Text.Frame;

            if (fT == Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes.None)
            {
                tAttrib.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
            }
            else if (dimensionAttributes.Text.Frame == Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes.Rectangular)
            {
                tAttrib.Frame.Type = Tekla.Structures.Drawing.FrameTypes.Rectangular;
            }
            else if (dimensionAttributes.Text.Frame == Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes.Sharpened)
            {
                tAttrib.Frame.Type = Tekla.Structures.Drawing.FrameTypes.Sharpened;
            }
            else if (dimensionAttributes.Text.Frame == Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes.Triangle)
            {
                tAttrib.Frame.Type = Tekla.Structures.Drawing.FrameTypes.Triangle;
            }
            else if (dimensionAttributes.Text.Frame == Tekla.Structures.Drawing.DimensionSetBaseAttributes.FrameTypes.Line)
            {
                tAttrib.Frame.Type = Tekla.Structures.Drawing.FrameTypes.Line;
            }
            tAttrib.PlacingAttributes.IsFixed = true;
            tAttrib.PlacingAttributes.PlacingQuarter.TopLeft = true;
            tAttrib.UseWordWrapping = false;
            return tAttrib;
        }

        /// <summary>
        /// Formats value as text using the format, unit and precision of the named dimension
        /// attributes, in the context of view.
        /// </summary>
        private string FormatDimensionValue(Tekla.Structures.Drawing.Part part, string dimAttribs, double value)
        {
            StraightDimensionSet.StraightDimensionSetAttributes dimensionAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part);
            dimensionAttributes.LoadAttributes(dimAttribs);

            return DimensionHelper.GetDimensionText(view, value, dimensionAttributes.Format.Format, dimensionAttributes.Format.Unit, dimensionAttributes.Format.Precision);
        }

        /// <summary>
        /// Inserts three HEB260 S355 beams from the origin of a default coordinate system. They run
        /// 4000 along X, 2000 along Y and 1200 along the cross-product axis, with classes 3, 4 and
        /// 5 and EBOB_TYPE set to 1. The method can label the origin and then commits through a
        /// local Model instance.
        /// </summary>
        private void CreateSampleBeams(string DebugText = "")
        {
            CoordinateSystem cS = new CoordinateSystem();

            // The cross product is taken before the axes are rescaled, so axis3 starts as a unit
            // vector and is scaled to 1200 independently.
            Vector axis3 = cS.AxisX.Cross(cS.AxisY);
            cS.AxisX.Normalize(4000);
            cS.AxisY.Normalize(2000);

            axis3.Normalize(1200);

            Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
            Point p1 = new Point(cS.Origin + cS.AxisX);

            Point p2 = new Point(cS.Origin + cS.AxisY);
            Point p3 = new Point(cS.Origin + axis3);

            Beam b = new Beam(cS.Origin, p1);
            b.Profile.ProfileString = "HEB260";
            b.Material.MaterialString = "S355";
            b.Class = "3";
            b.SetUserProperty("EBOB_TYPE", 1);
            b.Insert();

            Beam b2 = new Beam(cS.Origin, p2);
            b2.Profile.ProfileString = "HEB260";
            b2.Material.MaterialString = "S355";
            b2.Class = "4";
            b2.SetUserProperty("EBOB_TYPE", 1);
            b2.Insert();

            Beam b3 = new Beam(cS.Origin, p3);
            b3.Profile.ProfileString = "HEB260";
            b3.Material.MaterialString = "S355";
            b3.Class = "5";
            b3.SetUserProperty("EBOB_TYPE", 1);
            b3.Insert();

            // The origin label is drawn only when DebugText is non-empty.
            if (DebugText != "")
            {
                pelnovel.UI.DrawPoint(cS.Origin, DebugText);
            }
            model.CommitChanges();
        }

        private void DoDimensioningWork(object sender, DoWorkEventArgs e)
        {
            // The new handler is stored in the shared drawingHandler field. If the connection
            // check fails, the method does nothing.
            drawingHandler = new DrawingHandler();
            if (drawingHandler.GetConnectionStatus())
            {
                Tekla.Structures.Drawing.Drawing activeDrawing = drawingHandler.GetActiveDrawing();
                if (activeDrawing == null)
                {
                    Operation.DisplayPrompt(localization.GetText(StringResources.GetString(74781)));
                    return;
                }

                // Only GA drawings are processed; any other drawing type gets a prompt.
                if (activeDrawing is GADrawing)
                {
                    List<PartTypes> selectedParts = new List<PartTypes>();
                    // Any exception while reading settings or collecting parts is swallowed. Parts
                    // collected before the failure are still used below.
                    try
                    {
                        ReadSettingsFromForm();
                        DrawingObjectEnumerator selectedObjects = drawingHandler.GetDrawingObjectSelector().GetSelected();
                        // With SelectInstances set to false, the enumerator does not load full
                        // object data. The Select call further down loads each part before its
                        // ModelIdentifier is read.
                        selectedObjects.SelectInstances = false;
                        List<int> addedIds = new List<int>();
                        Tekla.Structures.Drawing.Part drawingPart = null;
                        DrawingObject drawingObject = null;
                        while (selectedObjects.MoveNext())
                        {
                            drawingObject = selectedObjects.Current;
                            if (drawingObject != null && drawingObject is Tekla.Structures.Drawing.Part)
                            {
                                drawingPart = drawingObject as Tekla.Structures.Drawing.Part;
                                drawingPart.Select();
                                // addedIds keeps one entry per model object, even if several
                                // drawing parts refer to it.
                                if (!addedIds.Contains(drawingPart.ModelIdentifier.ID))
                                {
                                    PartTypes partType = new PartTypes();
                                    partType.modelPart = model.SelectModelObject(drawingPart.ModelIdentifier) as Tekla.Structures.Model.Part;
                                    // Only parts whose model object passes objectFilter are kept.
                                    // Filtered-out parts are not recorded in addedIds, so they are
                                    // rechecked if they appear again.
                                    if (Operation.ObjectMatchesToFilter(partType.modelPart, objectFilter))
                                    {
                                        partType.drawingPart = drawingPart;
                                        selectedParts.Add(partType);
                                        addedIds.Add(drawingPart.ModelIdentifier.ID);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Dimensions are created only for at least one part and at least one enabled
                    // dimension kind with a direction chosen.
                    if (selectedParts.Count > 0 && ((partDimension && (partLongitudnial || partTransversal)) || (gridDimension && (gridLongitudnial || gridTransversal))))
                    {
                        // view is taken from the first selected part and used for every dimension
                        // created.
                        view = selectedParts[0].drawingPart.GetView() as Tekla.Structures.Drawing.View;
                        CreateDimensions(selectedParts, activeDrawing);
                    }

                    if (selectedParts.Count == 0)
                    {
                        MessageBox.Show(localization.GetText(StringResources.GetString(74852)));
                        return;
                    }
                }
                else
                {
                    Operation.DisplayPrompt(localization.GetText(StringResources.GetString(74831)));
                }
            }
        }

        /// <summary>
        /// Clamps the reported percentage into the bar's range. For example, with Maximum 100, a
        /// value of 150 shows as 100 and a value of -5 shows as 0.
        /// </summary>
        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage <= 0)
            {
                progressBar.Value = 0;
            }
            else if (e.ProgressPercentage <= progressBar.Maximum)
            {
                progressBar.Value = e.ProgressPercentage;
            }
            else
            {
                progressBar.Value = progressBar.Maximum;
            }
        }

        /// <summary>
        /// A cancelled run resets the bar. The completion status text is set whether or not the run
        /// was cancelled.
        /// </summary>
        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                progressBar.Value = 0;
            }
            SetStatusText(localization.GetText(StringResources.GetString(75691)));
        }
    }
}
