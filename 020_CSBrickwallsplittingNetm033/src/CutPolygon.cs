/*
 * Splits a 2D outline polygon into pieces along straight horizontal and vertical cut lines, leaves
 * a gap called play around each cut, and records the openings that end up inside pieces.
 * FindPiecesPolygons runs three stages. It slices the outline into strips along one direction's
 * lines, cuts each strip across by the other direction's lines, then subtracts the first
 * direction's lines as bands and trims the pieces by openings. The stages hand data to each other
 * through instance lists, so Shape, cutList and allCutList must be filled, and holes selected,
 * before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;

namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// Usage order: assign Shape, fill cutList and allCutList, call SelectHolesForPolygon to
    /// register holes in Openings, then call FindPiecesPolygons and read PiecesPolygons and
    /// Openings. Strip boundaries are constant X or Y values taken from cut line coordinates, so
    /// every strip is an axis-aligned box intersected with the outline.
    /// </summary>
    public class CutPolygon
    {
        #region Property..

        /// <summary>
        /// Pieces produced by the strip-cutting stage (CutPolgyon_HorizontalPieces_StandardMode_PGY
        /// or CutPolgon_VerticalPieces_StandardMode). The final divide stage starts from this list,
        /// not from the strip lists. Only the constructor creates it and nothing in this class
        /// removes entries, so pieces added by one FindPiecesPolygons call are still present in the
        /// next call on the same instance.
        /// </summary>
        private List<Polygon> all_newCutedPieces;
        /// <summary>
        /// Cut lines that build the first-direction strips and are subtracted as bands in the final
        /// divide stage. They are also the source of the second-direction lines handed to the
        /// strip-cutting stage.
        /// </summary>
        public List<CutLine> cutList;
        /// <summary>
        /// Read only when the strip-cutting sensitivity is THROUGH_ALL. Every line of the needed
        /// direction in this list then cuts every strip, whatever the strip's extent and whatever
        /// lines cutList holds.
        /// </summary>
        public List<CutLine> allCutList;
        /// <summary>
        /// The outline being split. Every strip is intersected with it, and IsCutlineInsideOpening
        /// tests cut line ends against it, so it must be set before FindPiecesPolygons.
        /// </summary>
        private Polygon m_shape;
        public Polygon Shape
        {
            get { return m_shape; }
            set { m_shape = value; }
        }
        /// <summary>
        /// Filled by SelectHolesForPolygon with holes lying inside Shape. The final divide stage
        /// extends it with trimming polygons that fall wholly inside a piece. Its entries also seed
        /// the list of polygons that trim colliding pieces.
        /// </summary>
        private List<Polygon> m_holes;
        public List<Polygon> Openings
        {
            get { return m_holes; }
            private set { m_holes = value; }
        }

        /// <summary>
        /// Final result of FindPiecesPolygons. It is cleared and refilled on each call, so earlier
        /// results are replaced rather than merged.
        /// </summary>
        private List<Polygon> m_piecesPolygons;
        public List<Polygon> PiecesPolygons
        {
            get { return m_piecesPolygons; }
            private set { m_piecesPolygons = value; }
        }

        /// <summary>
        /// Strips between vertical cut lines, built by
        /// DivideVerticalLinesByHorizontalLinesIfSmaller and read by the non-THROUGH_ALL branch of
        /// FindPiecesPolygons.
        /// </summary>
        private List<Polygon> m_piecesVerticalPolygons;
        private List<Polygon> PiecesVerticalPolygons
        {
            get { return m_piecesVerticalPolygons; }
            set { m_piecesVerticalPolygons = value; }
        }

        /// <summary>
        /// Strips between horizontal cut lines, built by
        /// DivideHorizontalLinesByVerticalLinesIfSmaller and read by the THROUGH_ALL branch of
        /// FindPiecesPolygons. A caller may assign a different list through the public setter, but
        /// the builder clears and refills whatever list is assigned.
        /// </summary>
        private List<Polygon> m_PiecesHorizontalPolygons;
        public List<Polygon> PiecesHorizontalPolygons
        {
            get { return m_PiecesHorizontalPolygons; }
            set { m_PiecesHorizontalPolygons = value; }
        }
        private string m_name; 
        public string Name
        {
            private get { return m_name; }
            set { m_name = value; }
        }
        #endregion

        /// <summary>
        /// Creates every list empty and Shape as an empty Polygon, so every member can be appended
        /// to without null checks before any input is assigned.
        /// </summary>
        public CutPolygon()
        {
            this.Shape = new Polygon();
            this.Openings = new List<Polygon>();
            this.cutList = new List<CutLine>();
            this.allCutList = new List<CutLine>();
            this.PiecesVerticalPolygons = new List<Polygon>();
            this.PiecesHorizontalPolygons = new List<Polygon>();
            this.PiecesPolygons = new List<Polygon>();
            this.all_newCutedPieces = new List<Polygon>();
        }

        #region FindPolygonsForCut..
        /// <summary>
        /// Selects the cuts for polygon needed 
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="cuts"></param>
        /// <returns></returns>
        public void SelectCutsForPolygon(Polygon shape, List<CutLine> cuts, ref List<CutLine> selectedCuts, bool removeFromList, bool clearCuts )
        {
            // A null shape returns at once and leaves selectedCuts as it was, without clearing it.
            if (shape != null)
            {
                //sellect lines for shape
                var shapeLineSegments = Tools.GetLineSegmentsFromPolygon(shape);
                // The output list is cleared first, so whatever the caller passed in is discarded.
                // The cuts argument is only read.
                selectedCuts.Clear();
                foreach (var cutLine in cuts)
                {
                    bool isFind = false;
                    // pattern of lines
                    var knifeLine = new T3D.LineSegment(cutLine.CutLinePoints[0], cutLine.CutLinePoints[cutLine.CutLinePoints.Count - 1]);

                    foreach (var shapeLineSegment in shapeLineSegments)
                    {
                        List<T3D.Point> intersectPoints = new List<T3D.Point>();
                        // The chord is tested against every outline edge. A chord crossing a
                        // rectangle enters one side and leaves the opposite one, giving two hits;
                        // the Contains check keeps the cut listed once.
                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(shapeLineSegment, knifeLine, ref intersectPoints );
                        if (intersectPoints.Count > 0 && !selectedCuts.Contains(cutLine))
                        {
                            selectedCuts.Add(cutLine);
                        }
                    }

                    if (isFind == false)
                    {
                        // This endpoint test catches a cut lying wholly inside the shape, which
                        // crosses no edge. A cut with both ends outside and no crossing is left
                        // out.
                        T3D.Point first = cutLine.CutLinePoints[0];
                        T3D.Point second = cutLine.CutLinePoints[cutLine.CutLinePoints.Count - 1];
                        if (pelnovel.Geo.IsPointInsidePolygon2D(shape, first) || pelnovel.Geo.IsPointInsidePolygon2D(shape, second))
                        {
                            if (!selectedCuts.Contains(cutLine))
                                selectedCuts.Add(cutLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the polygons which collide with or contain the opening.
        /// </summary>
        /// <param name="_polygons"></param>
        /// <param name="_opening"></param>
        /// <param name="selectedPolygons"></param>
        public void SelectPolygonForOpeningCut(List<Polygon> _polygons, Polygon _opening, ref List<Polygon> selectedPolygons)
        {
            // Nothing is added when _opening is null. Otherwise matches are appended;
            // selectedPolygons is not cleared first, so earlier entries stay.
            if (_opening != null)
            {
                pelnovel.PolygonOperation polOper;
                foreach (var openingPol in _polygons)
                {
                    polOper = new pelnovel.PolygonOperation();
                    // Argument order matters: the candidate is the first polygon and the opening
                    // the second, so POL2_IN_POL1 means the opening lies inside the candidate. Any
                    // other comparison result leaves the candidate out.
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum comparePolygon = polOper.CsCmpTwoPolygons(openingPol, _opening);
                    switch (comparePolygon)
                    {
                        case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2:
                        case pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1:
                            selectedPolygons.Add(openingPol);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the Polygons for Cut
        /// </summary>
        /// <param name="_polygons"></param>
        /// <param name="_cut"></param>
        /// <param name="selectedPolygons"></param>
        public void SelectPolygonsForCut(List<Polygon> _polygons, CutLine _cut, ref List<Polygon> selectedPolygons, bool removeFromList, bool clearCuts)
        {
            // Nothing happens for a null cut or one that fails IsValid. In that case
            // selectedPolygons is left as passed, not cleared.
            if (_cut != null && _cut.IsValid())
            {
                //sellect lines for shape
                var knifeLine = new T3D.LineSegment(_cut.StartPoint, _cut.EndPoint);

                // Output is cleared first. The polygon references from _polygons are added as they
                // are, so callers can later remove them from that list by reference, as the divide
                // stages do.
                selectedPolygons.Clear();
                foreach (var shape in _polygons)
                {
                    var shapeLineSegments = Tools.GetLineSegmentsFromPolygon(shape);
                    bool isFind = false;
                    foreach (var shapeLineSegment in shapeLineSegments)
                    {
                        List<T3D.Point> intersectPoints = new List<T3D.Point>();
                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(shapeLineSegment, knifeLine, ref intersectPoints);
                        // Any edge crossing selects the polygon. isFind records the crossing so
                        // the endpoint test below is skipped.
                        if (intersectPoints.Count > 0)
                        {
                            if (!selectedPolygons.Contains(shape))
                                selectedPolygons.Add(shape);
                            isFind = true;
                        }
                    }
                    if (isFind == false)
                    {
                        T3D.Point first = _cut.StartPoint;
                        T3D.Point second = _cut.EndPoint;
                        // A cut lying wholly inside a polygon crosses no edge, so the polygon is
                        // selected when either cut end lies inside it. A cut that only passes near
                        // the polygon selects nothing.
                        if (pelnovel.Geo.IsPointInsidePolygon2D(shape, first) || pelnovel.Geo.IsPointInsidePolygon2D(shape, second))
                        {
                            if (!selectedPolygons.Contains(shape))
                                selectedPolygons.Add(shape);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle the cutLine if whould be extended or trim 2 sides 
        /// </summary>
        /// <param name="_plygon"></param>
        /// <param name="_cutline"></param>
        /// <returns></returns>
        private CutLine ExtendCutLineByIntersectCounturLines(Polygon _plygon, CutLine _cutline)
        {
            CutLine extendedCutLine = new CutLine(_cutline.Shape);
            List<T3D.LineSegment> polygonLineSegments = new List<T3D.LineSegment>();
            for (int i = 0; i < _plygon.Points.Count; i++)
            {
                int j = (i + 1) % _plygon.Points.Count;
                T3D.LineSegment polygonsegment = new T3D.LineSegment(
                                                                        _plygon.Points[i] as T3D.Point,
                                                                        _plygon.Points[j] as T3D.Point
                                                                     );
                polygonLineSegments.Add(polygonsegment);
            }

            List<T3D.LineSegment> cutlineSegments = new List<T3D.LineSegment>();

            for (int i = 0; i < _cutline.CutLinePoints.Count - 1; i++)
            {
                int j = (i + 1) % _cutline.CutLinePoints.Count;

                T3D.LineSegment segment = new T3D.LineSegment(
                                                                _cutline.CutLinePoints[i],
                                                                _cutline.CutLinePoints[j]
                                                              );
                cutlineSegments.Add(segment);
            }

            for (int k = 0; k < cutlineSegments.Count; k++)
            {
                List<T3D.Point> intersect = IntersectLinesToPolygon(_plygon, cutlineSegments[k]);

                foreach (var item in intersect)
                    extendedCutLine.AddCutPoint(item);
            }
            return extendedCutLine;
        }

        /// <summary>
        /// Intersects the lines to polygon.
        /// </summary>
        /// <param name="_plygon">The _plygon.</param>
        /// <param name="_cutLine">The _cut line.</param>
        /// <returns></returns>
        private List<T3D.Point> IntersectLinesToPolygon(Polygon _plygon, T3D.LineSegment _cutLine)
        {
            List<T3D.Point> intersectPoints = new List<T3D.Point>();
            List<T3D.LineSegment> polygonLineSegments = new List<T3D.LineSegment>();
            for (int i = 0; i < _plygon.Points.Count; i++)
            {
                int j = (i + 1) % _plygon.Points.Count;
                T3D.LineSegment polygonsegment = new T3D.LineSegment(
                                                                        _plygon.Points[i] as T3D.Point,
                                                                        _plygon.Points[j] as T3D.Point
                                                                     );
                polygonLineSegments.Add(polygonsegment);
            }

            for (int k = 0; k < polygonLineSegments.Count; k++)
            {
                T3D.LineSegment segment = polygonLineSegments[k];

                List<T3D.Point> intersect = new List<T3D.Point>();
                bool isIntersect = false;
                pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(segment, _cutLine, ref intersect );
                if (intersect.Count > 0 && !intersectPoints.Contains(intersect[0]))
                    intersectPoints.Add(intersect[0]);

                if (isIntersect)
                {
                    if (pelnovel.Geo.IsPointInsidePolygon2D(_plygon, _cutLine.Point2))
                    {
                        if (!intersectPoints.Contains(_cutLine.Point2))
                            intersectPoints.Add(_cutLine.Point2);
                    }
                    continue;
                }
            }
            return intersectPoints;
        }

        public void SelectHolesForPolygon(Polygon shape, ref List<Polygon> holePolygons)
        {
            // A null shape adds nothing. Holes are appended to this.Openings, not to holePolygons,
            // which is only read. There is no duplicate check, so calling this twice with the same
            // holes lists them twice.
            if (shape != null)
            {
                // select holes that are inside the shape
                foreach (var hole in holePolygons)
                {
                    pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                    // Shape is the first argument, so POL2_IN_POL1 keeps holes wholly inside the
                    // outline. Holes that collide with the outline or lie outside it are not
                    // added.
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum comparePolygon = polOper.CsCmpTwoPolygons( shape, hole );
                    if (comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                        this.Openings.Add(hole);
                }
            }
        }

        /// <summary>
        /// Runs the slit of the shape for every cut line.
        /// </summary>
        public List<Polygon> CutShapeToPieces()
        {
            List<Polygon> polygons = new List<Polygon>();
            foreach (var line in this.cutList)
            {
                List<Polygon> p1 = new List<Polygon>();
                
                SlitShape(this.Shape, line);
            }
            return polygons;
        }

        /// <summary>
        /// Slits the _shape by the knive _line
        /// </summary>
        /// <param name="_shape">The _shape.</param>
        /// <param name="_line">The _line.</param>
        /// <returns></returns>
        private List<Polygon> SlitShape(Polygon _shape, CutLine _line)
        {
            List<Polygon> solutionPolygons = new List<Polygon>();
            Polygon shape = _shape;
            while (shape != null)
            {
                CutLine line = _line;
                while (line != null)
                {
                    double extend = 100;
                    Tools.GetPolygonBoundingBox(this.Shape);
                    line = _line.GetExtendedMarginsCutLine(extend);
                    line.DrawCut(Name + "_TEST");
                    break;
                }
                break;
            }
            return new List<Polygon>();
        }

        /// <summary>
        /// Extends the polygon2 d.
        /// </summary>
        /// <param name="polygon">The polygon.</param>
        /// <param name="extend">The extend.</param>
        /// <returns></returns>
        public Polygon ExtendPolygon2D(Polygon polygon, double extend)
        {
            // Builds a new Polygon whose point list holds the input's points. The offset then
            // works on a separate list, and polygon.Points keeps its own list.
            Polygon cutPol = new Polygon();
            foreach (T3D.Point point in polygon.Points)
                cutPol.Points.Add(point);
            
            // PolygonOffset takes one offset per vertex. Every entry is extend, so all edges get
            // the same value; for a four-point polygon and extend 50 the list is 50, 50, 50, 50.
            List<double> expLst = new List<double>();
            foreach (T3D.Point point in cutPol.Points)
                expLst.Add(extend);

            // The return value of PolygonOffset is not used; cutPol is returned as it stands after
            // the call.
            pelnovel.PolygonOperation.PolygonOffset(cutPol, expLst, false, false );
            return cutPol;
        }

        /// <summary>
        /// Finds the pieces polygons based on the cutting line sensitivity.
        /// </summary>
        public void FindPiecesPolygons(CuttingSensitivityTypes horizontalCutSensitivity, CuttingSensitivityTypes verticalCutSensitivity, PlayTypes horizontalPlayTypes, double horizontalPlayValue, PlayTypes verticalPlayTypes, double ignoreHorizontalOverlapValue, double ignoreVerticalOverlapValue, double verticalPlayValue )
        {
            // horizontalCutSensitivity picks the order. With THROUGH_ALL, horizontal lines slice
            // the outline into strips, vertical lines cut each strip under verticalCutSensitivity,
            // then horizontal lines are subtracted as bands. With any other value, vertical lines
            // reaching past the outline slice it, horizontal lines cut each strip, then all
            // vertical lines are subtracted. Note that verticalPlayValue is the last parameter,
            // after both overlap values.
            if (horizontalCutSensitivity == CuttingSensitivityTypes.THROUGH_ALL)
            {
                this.DivideHorizontalLinesByVerticalLinesIfSmaller( horizontalPlayTypes, horizontalPlayValue ); // divide horizontal Lines
                List<Polygon> horizontalPieces = new List<Polygon>();
                // Cuts every horizontal strip across by the vertical lines of cutList, using
                // vertical play and overlap. The resulting pieces are collected in
                // all_newCutedPieces, which the next step reads.
                this.CutPolgyon_HorizontalPieces_StandardMode_PGY( this.PiecesHorizontalPolygons, GetVerticalCutLines( cutList ), verticalCutSensitivity, verticalPlayTypes, verticalPlayValue, ignoreVerticalOverlapValue,   ref horizontalPieces );
                List<Polygon> V_pieces = new List<Polygon>();
                PlayTypes playType = horizontalPlayTypes;
                double playValue = horizontalPlayValue;
                // Subtracts horizontal bands sized by the horizontal play from the collected
                // pieces, then trims the pieces by openings. V_pieces receives the final pieces.
                this.DividePolygonsByHLines_CP( playType, playValue, ref V_pieces );
                // The result replaces PiecesPolygons wholesale.
                PiecesPolygons.Clear();
                PiecesPolygons.AddRange( V_pieces );
            }
            else
            {
                // Fills PiecesVerticalPolygons. Only vertical lines whose ends both lie outside
                // Shape split the outline at this stage; shorter vertical lines act later as
                // bands.
                this.DivideVerticalLinesByHorizontalLinesIfSmaller( verticalPlayTypes, verticalPlayValue );
                List<Polygon> verticalPieces = new List<Polygon>();
                // Cuts each vertical strip across by the horizontal lines of cutList, under
                // horizontalCutSensitivity and with horizontal play.
                this.CutPolgon_VerticalPieces_StandardMode( this.PiecesVerticalPolygons, GetHorizontalCutLines( cutList ), horizontalCutSensitivity, horizontalPlayTypes, horizontalPlayValue, ignoreHorizontalOverlapValue, ref verticalPieces );
                List<Polygon> openPols = new List<Polygon>();
                // Subtracts every vertical line of cutList as a band, including those that already
                // bounded strips, then trims the pieces by openings.
                this.DividePolygonsByVLines_CP( verticalPlayTypes, verticalPlayValue, ref openPols );
                PiecesPolygons.Clear();
                PiecesPolygons.AddRange( openPols );
            }
        }

        /// <summary>
        /// Determines whether both ends of the cutline lie outside the shape.
        /// </summary>
        /// <param name="_cutline">The _cutline.</param>
        /// <returns>
        ///   <c>true</c> if [is cutline inside opening] [the specified opening]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsCutlineInsideOpening(CutLine _cutline)
        {
            bool isInsideOpening = false;
            // Only the first and last CutLinePoints are used, so the line is judged as its
            // straight chord.
            T3D.Point first = _cutline.CutLinePoints[ 0 ];
            T3D.Point second = _cutline.CutLinePoints[ _cutline.CutLinePoints.Count - 1 ];
            T3D.Vector norml = new T3D.Vector( second - first );
            // Each end is pushed 0.26 outward along the line, so an end lying exactly on the
            // outline is judged by the point just beyond it. For a line from (0,0) to (0,1000) the
            // tested points are (0,-0.26) and (0,1000.26).
            first -= ( T3D.Point )( norml.GetNormal() * 0.26 );
            second += ( T3D.Point )( norml.GetNormal() * 0.26 );
            // Either pushed end inside Shape gives false. True needs both pushed ends outside the
            // outline, so a line that stops within the outline never counts.
            if( pelnovel.Geo.IsPointInsidePolygon2D( this.Shape, first ) )
                return isInsideOpening;
            if( pelnovel.Geo.IsPointInsidePolygon2D( this.Shape, second ) )
                return isInsideOpening;
            isInsideOpening = true;
            return isInsideOpening;
        }

        /// <summary>
        /// Gets the vertical cutlines, optionally only those lying in openings.
        /// </summary>
        /// <param name="_cutlines">The _cutlines.</param>
        /// <param name="acceptOpenning"></param>
        /// <returns></returns>
        private List<CutLine> GetCutlinesToTrimBySensitivity(List<CutLine> _cutlines, bool acceptOpenning)
        {
            // Keeps only lines whose IsVertical is true. With acceptOpenning it keeps just those
            // for which IsCutlineInsideOpening also holds. The list order follows _cutlines, and
            // sorting is left to the caller.
            List<CutLine> lines = new List<CutLine>();
            foreach (var item in _cutlines)
            {
                if (item.IsVertical())
                {
                    if (acceptOpenning)
                    {
                        if (this.IsCutlineInsideOpening(item))
                            lines.Add(item);
                        continue;
                    }
                    else
                        lines.Add(item);
                }
            }
            return lines;
        }

        /// <summary>
        /// Gets the x vector of by cutline.
        /// </summary>
        /// <param name="_cutlines">The _cutlines.</param>
        /// <returns></returns>
        private List<double> GetXVectorOfByCutline(List<CutLine> _cutlines)
        {
            // Returns StartPoint.X of each line in list order, so callers sort the lines first to
            // get ascending strip boundaries.
            List<double> positions = new List<double>();
            foreach (var item in _cutlines)
            {
                double pos = item.StartPoint.X;
                positions.Add(pos);
            }
            return positions;
        }

        /// <summary>
        /// Gets the y vector of by cutline.
        /// </summary>
        /// <param name="_cutlines">The _cutlines.</param>
        /// <returns></returns>
        private List<double> GetYVectorOfByCutline(List<CutLine> _cutlines)
        {
            // Returns StartPoint.Y of each line in list order. The caller sorts the lines with a Y
            // comparer first, which keeps these positions aligned index for index with the Density
            // list built from the same order.
            List<double> positions = new List<double>();
            foreach (var item in _cutlines)
            {
                double pos = item.StartPoint.Y;
                positions.Add(pos);
            }
            return positions;
        }

        /// <summary>
        /// Cuts the polgon_ horizontal pieces_ standard mode_ PGY.
        /// </summary>
        /// <param name="prePiecesPolygons">The pre pieces polygons.</param>
        /// <param name="_cutLines">The cut lines.</param>
        /// <param name="horizontalCutSensitivity">The cutting lines sensitivity.</param>
        /// <returns></returns>
        private void CutPolgyon_HorizontalPieces_StandardMode_PGY(List<Polygon> prePiecesPolygons, List<CutLine> _cutLines, CuttingSensitivityTypes horizontalCutSensitivity, PlayTypes horizontalPlayTypes, double horizontalPlayValue, double ignoreOverlap, ref List<Polygon> horizontalPieces)
        {
            // Each strip is cut on its own. A strip that yields no pieces adds nothing to
            // all_newCutedPieces and so drops out of the final result.
            foreach (var pol in prePiecesPolygons)
            {
                List<CutLine> localCutLines = new List<CutLine>();
                // set the cuts by Percent depended
                if (horizontalCutSensitivity != CuttingSensitivityTypes.THROUGH_ALL)
                {
                    localCutLines = new List<CutLine>();
                    T3D.AABB polygonBox = Tools.GetPolygonBoundingBox(pol);
                    this.GetCutLinesInsideArea(_cutLines, polygonBox, ref localCutLines);
                    List<CutLine> selectedCutLines = new List<CutLine>();
                    SelectCutlinesFromVerticalLinesPercentDepended(polygonBox, horizontalCutSensitivity, localCutLines, ignoreOverlap, ref selectedCutLines);

                    List<Polygon> localPolygons = new List<Polygon>();
                    Polygon tmpPol = pol;
                    List<CutLine> cutLines = selectedCutLines;
                    PlayTypes playType = horizontalPlayTypes;
                    double playValue = horizontalPlayValue;
                    // The selected lines become X boundaries inside this strip's box. The boxes
                    // are intersected with the strip polygon, not the full Shape, so pieces never
                    // reach beyond their strip.
                    CutPolgonByVerticalLines_StandardMode(tmpPol, cutLines, playType, playValue, ref localPolygons);
                    if (localPolygons.Count > 0)
                    {
                        horizontalPieces.AddRange(localPolygons);
                        horizontalPieces.Remove(pol);
                        // Pieces are also recorded in all_newCutedPieces, because that list feeds
                        // the final divide stage.
                        this.all_newCutedPieces.AddRange( localPolygons);
                    }
                }
                else
                {
                    // THROUGH_ALL takes every vertical line of allCutList for this strip,
                    // regardless of the _cutLines argument or whether the line reaches the strip.
                    List<CutLine> allVertLines = this.GetVerticalCutLines( allCutList );
                    List<Polygon> localPolygons = new List<Polygon>();
                    this.CutPolgonByVerticalLines_StandardMode( pol, allVertLines, horizontalPlayTypes, horizontalPlayValue, ref localPolygons);
                    if( localPolygons.Count > 0 )
                    {
                        horizontalPieces.AddRange(localPolygons);
                        horizontalPieces.Remove(pol);
                        this.all_newCutedPieces.AddRange( localPolygons );
                    }
                }
            }
        }

        /// <summary>
        /// Selects the horizontal cutlines for the area depending on the sensitivity.
        /// </summary>
        /// <param name="area">The area.</param>
        /// <param name="cutSensitivity">The cut sensitivity.</param>
        /// <param name="cutLines">The cut lines.</param>
        /// <param name="ignoreOverlap">The overlap to ignore at both ends.</param>
        /// <param name="selectedCutLines">The selected cut lines.</param>
        private void SelectCutlinesFromHorizontalLinesPercentDepended(T3D.AABB area, CuttingSensitivityTypes cutSensitivity, List<CutLine> cutLines, double ignoreOverlap, ref List<CutLine> selectedCutLines)
        {
            // THROUGH_ALL keeps every line given and returns. In every branch results are
            // appended; selectedCutLines is not cleared.
            if (cutSensitivity == CuttingSensitivityTypes.THROUGH_ALL)
            {
                selectedCutLines.AddRange(cutLines);
                return;
            }

            // ONLY_LINKEDLINE keeps a line that reaches past the outline at both ends, or one
            // spanning the area's full width: start X at or left of the area's min X and end X at
            // or right of its max X. For area X 500..1500, a line X 0..2000 qualifies and a line X
            // 600..2000 does not. A sensitivity other than the three named adds nothing.
            if (cutSensitivity == CuttingSensitivityTypes.ONLY_LINKEDLINE)
            {
                foreach (var line in cutLines)
                {
                    if (this.IsCutlineInsideOpening(line) ||
                        (pelnovel.Compare.LE(line.StartPoint.X, area.MinPoint.X) && pelnovel.Compare.GE(line.EndPoint.X, area.MaxPoint.X)))
                        selectedCutLines.Add(line);
                }
            }
            else if (cutSensitivity == CuttingSensitivityTypes.THROUGH_INVOLVED)
            {
                // THROUGH_INVOLVED pulls both ends in by ignoreOverlap and tests only those
                // shortened ends. For line X 0..1000, ignoreOverlap 50 and area X 960..2000, the
                // tested ends are X 50 and 950; neither is inside, so the line is skipped although
                // its last 40 units lie in the area.
                foreach (var line in cutLines)
                {
                    T3D.Vector direction = new T3D.Vector(line.EndPoint - line.StartPoint);
                    T3D.Point first = line.StartPoint + (T3D.Point)(direction.GetNormal() * ignoreOverlap);
                    T3D.Point second = line.EndPoint - (T3D.Point)(direction.GetNormal() * ignoreOverlap);
                    T3D.LineSegment shortLine = new T3D.LineSegment(first, second);

                    bool isInvolved = false;
                    // A line reaching past the outline at both ends is taken without the area
                    // test. Otherwise, a line crossing the whole area with both shortened ends
                    // beyond it is not taken, since only the ends are checked.
                    if (this.IsCutlineInsideOpening(line))
                        isInvolved = true;
                    else
                    {
                        Polygon areaPolygon = Tools.GetPolygonFromArea2D(area);
                        if (pelnovel.Geo.IsPointInsidePolygon2D(areaPolygon, shortLine.Point1) ||
                            pelnovel.Geo.IsPointInsidePolygon2D(areaPolygon, shortLine.Point2))
                            isInvolved = true;
                    }

                    if (isInvolved)
                        selectedCutLines.Add(line);
                }
            }
        }

        /// <summary>
        /// Selects the vertical cutlines for the area depending on the sensitivity.
        /// </summary>
        /// <param name="area">The area.</param>
        /// <param name="cutSensitivity">The cut sensitivity.</param>
        /// <param name="cutLines">The cut lines.</param>
        /// <param name="ignoreOverlap">The overlap to ignore at both ends.</param>
        /// <param name="selectedCutLines">The selected cut lines.</param>
        private void SelectCutlinesFromVerticalLinesPercentDepended(T3D.AABB area, CuttingSensitivityTypes cutSensitivity, List<CutLine> cutLines, double ignoreOverlap, ref List<CutLine> selectedCutLines)
        {
            // THROUGH_ALL keeps every line given and returns. In every branch results are
            // appended, not cleared.
            if (cutSensitivity == CuttingSensitivityTypes.THROUGH_ALL)
            {
                selectedCutLines.AddRange(cutLines);
                return;
            }

            if (cutSensitivity == CuttingSensitivityTypes.ONLY_LINKEDLINE)
            {
                foreach (var line in cutLines)
                {
                    // ONLY_LINKEDLINE keeps a line that reaches past the outline at both ends, or
                    // one spanning the area's full height: start Y at or below min Y and end Y at
                    // or above max Y. For area Y 0..1200, a line Y -50..1300 qualifies and a line
                    // Y 300..1300 does not.
                    if (this.IsCutlineInsideOpening(line) ||
                        (pelnovel.Compare.LE(line.StartPoint.Y, area.MinPoint.Y) && pelnovel.Compare.GE(line.EndPoint.Y, area.MaxPoint.Y)))
                        selectedCutLines.Add(line);
                }
            }
            else if (cutSensitivity == CuttingSensitivityTypes.THROUGH_INVOLVED)
            {
                foreach (var line in cutLines)
                {
                    // THROUGH_INVOLVED pulls each end in by ignoreOverlap along the line before
                    // the inside test. With ignoreOverlap 30, a line Y 0..1000 is tested at Y 30
                    // and Y 970 against the area rectangle.
                    T3D.Vector direction = new T3D.Vector(line.EndPoint - line.StartPoint);
                    T3D.Point first = line.StartPoint + (T3D.Point)(direction.GetNormal() * ignoreOverlap);
                    T3D.Point second = line.EndPoint - (T3D.Point)(direction.GetNormal() * ignoreOverlap);
                    T3D.LineSegment shortLine = new T3D.LineSegment(first, second);

                    bool isInvolved = false;
                    if (this.IsCutlineInsideOpening(line))
                        isInvolved = true;
                    else
                    {
                        Polygon areaPolygon = Tools.GetPolygonFromArea2D(area);
                        if (pelnovel.Geo.IsPointInsidePolygon2D(areaPolygon, shortLine.Point1) ||
                            pelnovel.Geo.IsPointInsidePolygon2D(areaPolygon, shortLine.Point2))
                            isInvolved = true;
                    }

                    if (isInvolved)
                        selectedCutLines.Add(line);
                }
            }
        }

        /// <summary>
        /// Cuts the polygon into strips between the sorted horizontal cutlines.
        /// </summary>
        /// <param name="_shape">The _shape.</param>
        /// <param name="_cutlines">The _cutlines.</param>
        /// <param name="playType">The play type.</param>
        /// <param name="playValue">The play value.</param>
        /// <param name="_piecesPolygons">The _pieces polygons.</param>
        private void CutPolgonByHorizontalLines_StandardMode(Polygon _shape, List<CutLine> _cutlines, PlayTypes playType, double playValue, ref List<Polygon> _piecesPolygons)
        {
            // Sorts _cutlines in place with a Y-direction comparer, so the caller's list is
            // reordered. The Density values read next follow that order.
            IComparer<CutLine> comparer = new CutLineVectorComparer(new T3D.Vector(0, 1, 0));
            _cutlines.Sort(comparer); // sort by StartPoint 
            // Positions are CutLinePoints[0].Y of each line, sorted again ascending.
            List<double> positions = this.GetSortedYYVectorOfByCutline(_cutlines);
            List<double> density = this.GetCutlineByPosition(_cutlines);

            // The shape's box grows by 101 on every side. The outer two positions are these grown
            // edges, so the first and last strips reach past the outline and the intersection
            // below clips them back to it.
            double expand = 101.0;
            T3D.AABB shapeBox = Tools.GetPolygonBoundingBox(_shape);
            shapeBox.MinPoint.X -= expand;
            shapeBox.MaxPoint.X += expand;
            shapeBox.MinPoint.Y -= expand;
            shapeBox.MaxPoint.Y += expand;

            positions.Insert(0, shapeBox.MinPoint.Y);
            positions.Add(shapeBox.MaxPoint.Y);
            // The box edges get density 0 so both lists keep equal length and index i pairs each
            // position with its line's density.
            density.Insert(0, 0);
            density.Add(0);

            char charName = 'A';
            for (int i = 0; i < positions.Count - 1; i++)
            {
                double currentCutPosition = positions[i];
                double nextCutPosition = positions[i + 1];

                // Only interior positions, the real cut lines, move by play. A strip's lower edge
                // moves up by half the play and the previous strip's upper edge moves down by
                // half, leaving a gap of the full play centred on the line. With VALUE play 20 and
                // a line at Y 1000, one strip ends at 990 and the next starts at 1010.
                if (i > 0 && i < positions.Count - 1)
                {
                    currentCutPosition = positions[i] + GetAreaPlayAmount(playType, playValue, density[i]) / 2;
                }

                if ((i + 1) > 0 && (i + 1) < positions.Count - 1)
                {
                    nextCutPosition = positions[i + 1] - GetAreaPlayAmount(playType, playValue, density[i + 1]) / 2;
                }

                // A null box means none of the overlap cases in GetAreaByHorizontalCutePositions
                // matched, and that interval is skipped. The letter still advances only for
                // intervals that reach the end of the loop body.
                T3D.AABB areaBox = this.GetAreaByHorizontalCutePositions(currentCutPosition, nextCutPosition, shapeBox);
                if (areaBox == null)
                    continue;

                string name = new string(charName, 1);

                string name2 = "";
                for (int v = 0; v < i; v++)
                    name2 += "_";

                name2 += name;

                Polygon cutPolygon = Tools.GetPolygonFromArea2D(areaBox);
                if (cutPolygon != null)
                {
                    Tools.TrimPolygon(ref cutPolygon);
                    Tools.TrimPolygon(ref _shape);

                    pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                    // Intersects the strip's shape with the interval box. One box can give several
                    // pieces when the shape is notched, and each contour with points becomes a
                    // piece; holes of the results are not kept.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> IntersectPolygons = polOper.PolygonOperations(_shape, cutPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);
                    char partName = '1';
                    foreach (pelnovel.PolygonOperation.PolygonWithHoles cutPol in IntersectPolygons)
                    {
                        if (cutPol.contourPolygon.Points.Count > 0)
                        {
                            string partNameStr = new string(partName, 1);
                            _piecesPolygons.Add(cutPol.contourPolygon);
                            partName++;
                        }
                    }
                }
                charName++;
            }
        }

        /// <summary>
        /// Cuts the polygon into strips between the sorted vertical cutlines.
        /// </summary>
        /// <param name="_shape">The _shape.</param>
        /// <param name="_cutlines">The _cutlines.</param>
        /// <param name="playType">The play type.</param>
        /// <param name="playValue">The play value.</param>
        /// <param name="_piecesPolygons">The _pieces polygons.</param>
        private void CutPolgonByVerticalLines_StandardMode(Polygon _shape, List<CutLine> _cutlines, PlayTypes playType, double playValue, ref List<Polygon> _piecesPolygons)
        {
            // Mirror of the horizontal version along X, with the same 101 margin, play and
            // clipping rules. Sorting again reorders the caller's list in place.
            IComparer<CutLine> comparer = new CutLineVectorComparer(new T3D.Vector(1, 0, 0));
            _cutlines.Sort(comparer); // sort by StartPoint 
            // Positions come from StartPoint.X in the order just sorted. Unlike the horizontal
            // version they are not sorted a second time, so their order rests on the comparer.
            List<double> positions = this.GetXVectorOfByCutline(_cutlines);
            List<double> density = this.GetCutlineByPosition(_cutlines);

            double expand = 101.0;
            T3D.AABB shapeBox = Tools.GetPolygonBoundingBox(_shape);
            shapeBox.MinPoint.X -= expand;
            shapeBox.MaxPoint.X += expand;
            shapeBox.MinPoint.Y -= expand;
            shapeBox.MaxPoint.Y += expand;

            positions.Insert(0, shapeBox.MinPoint.X);
            positions.Add(shapeBox.MaxPoint.X);
            density.Insert(0, 0);
            density.Add(0);

            // Each interval gets a letter A, B, C and so on, used only in the drawn label.
            char charName = 'A';
            for (int i = 0; i < positions.Count - 1; i++)
            {
                double currentCutPosition = positions[i];
                double nextCutPosition = positions[i + 1];

                if (i > 0 && i < positions.Count - 1)
                {
                    currentCutPosition = positions[i] + GetAreaPlayAmount(playType, playValue, density[i]) / 2;
                }

                if ((i + 1) > 0 && (i + 1) < positions.Count - 1)
                {
                    nextCutPosition = positions[i + 1] - GetAreaPlayAmount(playType, playValue, density[i + 1]) / 2;
                }

                T3D.AABB areaBox = this.GetAreaByVerticalCutePositions(currentCutPosition, nextCutPosition, shapeBox);
                if (areaBox == null)
                    continue;

                string name = new string(charName, 1);

                string name2 = "";
                // The interval part of the label is one underscore per preceding interval plus the
                // letter; interval 2 gives "__C".
                for (int v = 0; v < i; v++)
                    name2 += "_";

                name2 += name;

                Polygon cutPolygon = Tools.GetPolygonFromArea2D(areaBox);
                if (cutPolygon != null)
                {
                    Tools.TrimPolygon(ref _shape);
                    Tools.TrimPolygon(ref cutPolygon);

                    pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                    List<pelnovel.PolygonOperation.PolygonWithHoles> IntersectPolygons = polOper.PolygonOperations(_shape, cutPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);
                    char partName = '1';
                    foreach (pelnovel.PolygonOperation.PolygonWithHoles cutPol in IntersectPolygons)
                    {
                        if (cutPol.contourPolygon.Points.Count > 0)
                        {
                            string partNameStr = new string(partName, 1);
                            // Each piece is passed to Tools.DrawPolygon with a label made of the
                            // StringTable entry 20158, the interval part and a running part number
                            // within the interval. The first piece of interval 2 gets the suffix
                            // "__C_1_".
                            Tools.DrawPolygon(cutPol.contourPolygon, StringTable.GetString(20158) + name2 + "_" + partNameStr + "_");
                            _piecesPolygons.Add(cutPol.contourPolygon);
                            partName++;
                        }
                    }
                }
                charName++;
            }
        }

        /// <summary>
        /// Collects the cutlines which cross or lie inside the area.
        /// </summary>
        /// <param name="_cutLines">The cut lines.</param>
        /// <param name="area">The area.</param>
        /// <param name="selectedCutlines">The selected cutlines.</param>
        private void GetCutLinesInsideArea(List<CutLine> _cutLines, T3D.AABB area, ref List<CutLine> selectedCutlines)
        {
            // The area box becomes a rectangle polygon whose four sides are tested against each
            // cut.
            Polygon justInsideShape = Tools.GetPolygonFromArea2D(area);

            foreach (CutLine cut in _cutLines)
            {
                List<T3D.LineSegment> lineSegments = Tools.GetLineSegmentsFromPolygon(justInsideShape);
                
                // Cuts with fewer than two points cannot form a chord and are skipped.
                if (cut.CutLinePoints.Count < 2)
                    continue;

                // As in the other selectors, only the chord from the first to the last point is
                // tested.
                T3D.LineSegment cutline = new T3D.LineSegment(cut.CutLinePoints[0], cut.CutLinePoints[cut.CutLinePoints.Count - 1]);

                bool isFind = false;
                bool isFind2 = false;
                foreach (var ls in lineSegments)
                {
                    // Once one side is crossed, the remaining sides are not tested.
                    if (isFind == false)
                    {
                        List<T3D.Point> points = new List<T3D.Point>();
                        pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(ls, cutline, ref points);
                        if (points.Count > 0 )
                        {
                            isFind = true;
                            isFind2 = true;
                        }
                    }
                }

                // With no crossing, a cut is still selected if either end lies inside the
                // rectangle, which covers cuts lying wholly within it. Results are appended to
                // selectedCutlines without clearing.
                if (isFind == false)
                {
                    if (pelnovel.Geo.IsPointInsidePolygon2D(justInsideShape, cut.CutLinePoints[0]) ||
                        pelnovel.Geo.IsPointInsidePolygon2D(justInsideShape, cut.CutLinePoints[cut.CutLinePoints.Count - 1]))
                    {
                        isFind2 = true;
                    }
                }
                
                if(!isFind2)
                    continue;

                selectedCutlines.Add(cut);
            }
        }

        /// <summary>
        /// Calculate all the intersect points of polygon and linesegment and returen the intersect list..
        /// </summary>
        /// <param name="polygon">The polygon.</param>
        /// <param name="segment">The segment.</param>
        /// <returns></returns>
        private List<T3D.Point> CalculatePointsIntersectWithPolygon(Polygon polygon, T3D.LineSegment segment)
        {
            List<T3D.Point> intersectionPoint = new List<T3D.Point>();
            List<T3D.LineSegment> polLineSegments = Tools.GetLineSegmentsFromPolygon(polygon);
            foreach (var item in polLineSegments)
            {
                List<T3D.Point> intersect = new List<T3D.Point>();
                pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(item, segment, ref intersect);
                foreach (var point in intersect)
                {
                    if (!intersectionPoint.Contains(point))
                        intersectionPoint.Add(point);
                }
            }
            return intersectionPoint;
        }

        /// <summary>
        /// Divides the horizontal lines by vertical lines if smaller.
        /// </summary>
        private void DivideHorizontalLinesByVerticalLinesIfSmaller(PlayTypes horizontalPlayTypes, double horizontalPlayValue)
        {
            /*
                         |
                         |
               ---------------------
                         |
                         |

                    to

               -------   ---------

                         |
                         |
               ---------------------
                         |
                         |
           */

            this.PiecesHorizontalPolygons.Clear();
            // The strip list is cleared just above, so strips are rebuilt from scratch on each
            // call. Every horizontal line of cutList is used here, whether or not it reaches the
            // outline's edges.
            var sortedHorizLines = this.GetHorizontalCutLines(this.cutList);
            IComparer<CutLine> comparer = new CutLineVectorComparer(new T3D.Vector(0, 1, 0));
            // The lines are sorted by the Y comparer before positions and densities are read, so
            // the two lists line up index for index. Positions are StartPoint.Y and are not sorted
            // separately.
            sortedHorizLines.Sort(comparer); // sort by StartPoint 
            var horizPositions = this.GetYVectorOfByCutline(sortedHorizLines);
            var leghtsOfCutLiens = this.GetCutlineByPosition(sortedHorizLines);

            // A margin of 100 on each side places the outer strip edges outside Shape; the
            // intersection later trims them back.
            double expand = 100.0;
            T3D.AABB shapeBox = Tools.GetPolygonBoundingBox(Shape);
            shapeBox.MinPoint.X -= expand;
            shapeBox.MaxPoint.X += expand;
            shapeBox.MinPoint.Y -= expand;
            shapeBox.MaxPoint.Y += expand;

            // Positions become minY-100, the line Ys, then maxY+100. The zero densities at both
            // ends pair with the box edges, which get no play.
            horizPositions.Insert(0, shapeBox.MinPoint.Y);
            horizPositions.Add(shapeBox.MaxPoint.Y);
            leghtsOfCutLiens.Insert(0, 0);
            leghtsOfCutLiens.Add(0);

            char charName = 'A';

            for (int i = 0; i < horizPositions.Count - 1; i++)
            {
                double currentCutPosition = horizPositions[i];
                double nextCutPosition = horizPositions[i + 1];

                // Worked case: Shape box Y 0..2500, lines at Y 1000 and 2000, VALUE play 20.
                // Positions are -100, 1000, 2000 and 2600, giving strips -100..990, 1010..1990 and
                // 2010..2600, each later intersected with Shape.
                if (i > 0 && i < horizPositions.Count - 1)
                {
                    currentCutPosition = horizPositions[i] + GetAreaPlayAmount(horizontalPlayTypes, horizontalPlayValue, leghtsOfCutLiens[i]) / 2;
                }

                if ((i + 1) > 0 && (i + 1) < horizPositions.Count - 1)
                {
                    nextCutPosition = horizPositions[i + 1] - GetAreaPlayAmount(horizontalPlayTypes, horizontalPlayValue, leghtsOfCutLiens[i + 1]) / 2;
                }

                T3D.AABB areaBox = this.GetAreaByHorizontalCutePositions(currentCutPosition, nextCutPosition, shapeBox);

                string name = new string(charName, 1);

                string name2 = "";
                for (int v = 0; v < i; v++)
                    name2 += "_";
                
                name2 += name;

                Polygon cutPolygon = Tools.GetPolygonFromArea2D(areaBox);
                if (cutPolygon != null)
                {
                    Polygon shape1 = this.Shape;
                    Tools.TrimPolygon(ref shape1);
                    Tools.TrimPolygon(ref cutPolygon);
                    
                    pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                    // Each strip box is intersected with the full Shape, not with an earlier
                    // strip. Every contour with points becomes a strip, so a notched outline can
                    // give two strips for one interval; holes are not kept.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> IntersectPolygons = polOper.PolygonOperations(shape1, cutPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);
                    char partName = '1';
                    foreach (pelnovel.PolygonOperation.PolygonWithHoles cutPol in IntersectPolygons)
                    {
                        if (cutPol.contourPolygon.Points.Count > 0)
                        {
                            string partNameStr = new string(partName, 1);
                            this.PiecesHorizontalPolygons.Add(cutPol.contourPolygon);
                            partName++;
                        }
                    }
                }
                charName++;
            }
        }

        /// <summary>
        /// Divides the vertical lines by horizontal lines if smaller.
        /// </summary>
        private void DivideVerticalLinesByHorizontalLinesIfSmaller(PlayTypes verticalPlayTypes, double verticalPlayValue)
        {
            /*
                        |   | 
                        |   |
              -----------   ---------
                        |   |
                        |   |

                        to
                      __|   | 
                      __|   |
              -----------   ----------
                        |   |
                        |   |
           */
            this.PiecesVerticalPolygons.Clear();
            // Only vertical lines with both ends outside Shape form strip boundaries here.
            // Vertical lines that stop inside the outline are applied later as bands by
            // DividePolygonsByVLines_CP.
            var verticalCutLnes = this.GetCutlinesToTrimBySensitivity(cutList, true);
            IComparer<CutLine> comparer = new CutLineVectorComparer(new T3D.Vector(1, 0, 0));
            // The lines are sorted by the X comparer so that StartPoint.X positions and densities
            // stay paired; the positions are not re-sorted.
            verticalCutLnes.Sort(comparer); // sort by StartPoint 
            var verticalPositions = this.GetXVectorOfByCutline( verticalCutLnes );
            var leghtsOfCutLiens = this.GetCutlineByPosition( verticalCutLnes );

            double expand = 100.0;
            T3D.AABB shapeBox = Tools.GetPolygonBoundingBox(Shape);
            shapeBox.MinPoint.X -= expand;
            shapeBox.MaxPoint.X += expand;
            shapeBox.MinPoint.Y -= expand;
            shapeBox.MaxPoint.Y += expand;

            // Positions become minX-100, the line Xs, then maxX+100, with density 0 at both ends
            // so the box edges get no play.
            verticalPositions.Insert(0, shapeBox.MinPoint.X);
            verticalPositions.Add(shapeBox.MaxPoint.X);
            leghtsOfCutLiens.Insert(0, 0 );
            leghtsOfCutLiens.Add(0);

            char charName = 'A';

            for (int i = 0; i < verticalPositions.Count - 1; i++)
            {
                double currentCutPosition = verticalPositions[i];
                double nextCutPosition = verticalPositions[i + 1];

                // Interior positions shift by half the play to each side. With a play type other
                // than NONE or VALUE the line's Density is the play, so density 24 at X 600 ends
                // one strip at 588 and starts the next at 612.
                if (i > 0 && i < verticalPositions.Count - 1)
                {
                    currentCutPosition = verticalPositions[i] + GetAreaPlayAmount(verticalPlayTypes, verticalPlayValue, leghtsOfCutLiens[i]) / 2;
                }

                if ((i + 1) > 0 && (i + 1) < verticalPositions.Count - 1)
                {
                    nextCutPosition = verticalPositions[i + 1] - GetAreaPlayAmount(verticalPlayTypes, verticalPlayValue, leghtsOfCutLiens[i+1]) / 2;
                }

                T3D.AABB areaBox = this.GetAreaByVerticalCutePositions(currentCutPosition, nextCutPosition, shapeBox);

                string name = new string(charName, 1);

                string name2 = "";
                for (int v = 0; v < i; v++)
                    name2 += "_";

                name2 += name;

                Polygon cutPolygon = Tools.GetPolygonFromArea2D(areaBox);
                if (cutPolygon != null)
                {
                    Polygon shape1 = this.Shape;
                    Tools.TrimPolygon(ref cutPolygon);
                    Tools.TrimPolygon(ref shape1);

                    pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                    // Each strip box is intersected with the full Shape. Every contour with points
                    // becomes a vertical strip, and holes are not kept.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> IntersectPolygons = polOper.PolygonOperations(shape1, cutPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);
                    char partName = '1';
                    foreach (pelnovel.PolygonOperation.PolygonWithHoles cutPol in IntersectPolygons)
                    {
                        if (cutPol.contourPolygon.Points.Count > 0)
                        {
                            string partNameStr = new string(partName, 1);
                            this.PiecesVerticalPolygons.Add(cutPol.contourPolygon);
                            partName++;
                        }
                    }
                }
                charName++;
            }
        }

        /// <summary>
        /// Gets the area of the box between two vertical cut positions.
        /// </summary>
        /// <param name="currentCutPosition">The current cut position.</param>
        /// <param name="nextCutPosition">The next cut position.</param>
        /// <param name="shapeBox">The shape box.</param>
        /// <returns>The area or null if the box is not between the positions.</returns>
        private T3D.AABB GetAreaByVerticalCutePositions(double currentCutPosition, double nextCutPosition, T3D.AABB shapeBox)
        {
            // Returns null when none of the four cases below holds for the interval from current
            // to next.
            T3D.AABB areaBox = null;
            // Case 1: the box's min X is at or right of current and its max X is left of next, so
            // the whole box fits. The shape box object itself is returned.
            if (pelnovel.Compare.GE(shapeBox.MinPoint.X, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MaxPoint.X, nextCutPosition))
            {
                areaBox = shapeBox;
            }
            else if (pelnovel.Compare.GE(shapeBox.MinPoint.X, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MinPoint.X, nextCutPosition))
            {
                // Case 2: only the box's left part lies in the interval, so the area runs from the
                // box's min corner to next on the right.
                T3D.Point fisrtAreaPoint = shapeBox.MinPoint;
                T3D.Point secondAreaPoint = new T3D.Point(nextCutPosition, shapeBox.MaxPoint.Y, shapeBox.MaxPoint.Z);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            else if (pelnovel.Compare.LE(shapeBox.MinPoint.X, currentCutPosition) &&
                pelnovel.Compare.GE(shapeBox.MaxPoint.X, nextCutPosition))
            {
                // Case 3: the box covers the whole interval, giving a slab from current to next at
                // full box height. Worked case: box X -100..3100, positions -100, 1500, 3100 and
                // play 0. The first interval hits case 2, since -100 is not below -100; the last
                // hits case 3, since 3100 reaches 3100 and this case is checked before case 4.
                T3D.Point fisrtAreaPoint = new T3D.Point(currentCutPosition, shapeBox.MinPoint.Y, shapeBox.MinPoint.Z);
                T3D.Point secondAreaPoint = new T3D.Point(nextCutPosition, shapeBox.MaxPoint.Y, shapeBox.MaxPoint.Z);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            else if (pelnovel.Compare.GE(shapeBox.MaxPoint.X, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MaxPoint.X, nextCutPosition))
            {
                // Case 4: only the box's right part lies in the interval, so the area runs from
                // current to the box's max corner.
                T3D.Point fisrtAreaPoint = new T3D.Point(currentCutPosition, shapeBox.MinPoint.Y, shapeBox.MinPoint.Z);
                T3D.Point secondAreaPoint = new T3D.Point(shapeBox.MaxPoint);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            return areaBox;
        }

        /// <summary>
        /// Gets the area of the box between two horizontal cut positions.
        /// </summary>
        /// <param name="currentCutPosition">The current cut position.</param>
        /// <param name="nextCutPosition">The next cut position.</param>
        /// <param name="shapeBox">The shape box.</param>
        /// <returns>The area or null if the box is not between the positions.</returns>
        private T3D.AABB GetAreaByHorizontalCutePositions(double currentCutPosition, double nextCutPosition, T3D.AABB shapeBox)
        {
            // Applies the same four cases as the vertical version to Y, always at the box's full X
            // width. Returns null when no case holds.
            T3D.AABB areaBox = null;
            if (pelnovel.Compare.GE(shapeBox.MinPoint.Y, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MaxPoint.Y, nextCutPosition))
            {
                areaBox = shapeBox;
            }
            else if (pelnovel.Compare.GE(shapeBox.MinPoint.Y, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MinPoint.Y, nextCutPosition))
            {
                T3D.Point fisrtAreaPoint = shapeBox.MinPoint;
                T3D.Point secondAreaPoint = new T3D.Point(shapeBox.MaxPoint.X, nextCutPosition, shapeBox.MaxPoint.Z);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            else if (pelnovel.Compare.LE(shapeBox.MinPoint.Y, currentCutPosition) &&
                pelnovel.Compare.GE(shapeBox.MaxPoint.Y, nextCutPosition))
            {
                // A slab from current to next in Y. When the box is grown beyond all positions,
                // every interior strip lands here.
                T3D.Point fisrtAreaPoint = new T3D.Point(shapeBox.MinPoint.X, currentCutPosition, shapeBox.MinPoint.Z);
                T3D.Point secondAreaPoint = new T3D.Point(shapeBox.MaxPoint.X, nextCutPosition, shapeBox.MaxPoint.Z);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            else if (pelnovel.Compare.GE(shapeBox.MaxPoint.Y, currentCutPosition) &&
                pelnovel.Compare.LT(shapeBox.MaxPoint.Y, nextCutPosition))
            {
                T3D.Point fisrtAreaPoint = new T3D.Point(shapeBox.MinPoint.X, currentCutPosition, shapeBox.MinPoint.Z);
                T3D.Point secondAreaPoint = new T3D.Point(shapeBox.MaxPoint);
                areaBox = new T3D.AABB(fisrtAreaPoint, secondAreaPoint);
            }
            return areaBox;
        }

        /// <summary>
        /// Cuts the polgon_ vertical pieces_ STANDARD mode.
        /// </summary>
        /// <param name="horizontalPieces">The horizontal pieces.</param>
        /// <param name="_cutLines">The _cut lines.</param>
        /// <param name="horizontalCutSensitivity">The _cutting sensitivity.</param>
        /// <param name="verticalPieces">The vertical pieces.</param>
        private void CutPolgon_VerticalPieces_StandardMode(List<Polygon> horizontalPieces, List<CutLine> _cutLines, CuttingSensitivityTypes horizontalCutSensitivity, PlayTypes horizontalPlayTypes, double horizontalPlayValue, double ignoreOverlap, ref List<Polygon> verticalPieces)
        {
            // Mirror of the horizontal-strip cutter. Each vertical strip is cut by horizontal
            // lines, and the pieces are added to verticalPieces and to all_newCutedPieces.
            foreach (var pol in horizontalPieces)
            {
                List<CutLine> localCutLines = new List<CutLine>();
                // set the cuts by Percent depended
                if (horizontalCutSensitivity != CuttingSensitivityTypes.THROUGH_ALL)
                {
                    localCutLines = new List<CutLine>();
                    T3D.AABB polygonBox = Tools.GetPolygonBoundingBox(pol);
                    this.GetCutLinesInsideArea(_cutLines, polygonBox, ref localCutLines);
                    List<CutLine> selectedCutLines = new List<CutLine>();
                    SelectCutlinesFromHorizontalLinesPercentDepended(polygonBox, horizontalCutSensitivity, localCutLines, ignoreOverlap, ref selectedCutLines);

                    List<Polygon> localPolygons = new List<Polygon>();
                    Polygon tmpPol = pol;
                    List<CutLine> cutLines = selectedCutLines;
                    PlayTypes playType = horizontalPlayTypes;
                    double playValue = horizontalPlayValue;
                    CutPolgonByHorizontalLines_StandardMode(tmpPol, cutLines, playType, playValue, ref localPolygons);
                    if (localPolygons.Count > 0)
                    {
                        verticalPieces.AddRange(localPolygons);
                        verticalPieces.Remove(pol);
                        // all_newCutedPieces, not verticalPieces, is the list the final divide
                        // stage reads.
                        this.all_newCutedPieces.AddRange(localPolygons);
                    }
                }
                else
                {
                    List<Polygon> localPolygons = new List<Polygon>();
                    // THROUGH_ALL applies every horizontal line of allCutList to every strip.
                    List<CutLine> lines = this.GetHorizontalCutLines( allCutList );
                    this.CutPolgonByHorizontalLines_StandardMode(pol, lines, horizontalPlayTypes, horizontalPlayValue, ref localPolygons);
                    if (localPolygons.Count > 0)
                    {
                        verticalPieces.AddRange(localPolygons);
                        verticalPieces.Remove(pol);
                        this.all_newCutedPieces.AddRange( localPolygons );
                        continue;
                    }
                }
            }
        }

       

        /// <summary>
        /// Gets the list of doubles that cointains the cutLiens.
        /// </summary>
        /// <param name="cutLines">The cut lines.</param>
        /// <returns></returns>
        private List<double> GetCutlineByPosition(List<CutLine> cutLines)
        {
            // Returns each line's Density in list order. Callers pair it index for index with
            // positions taken from the same sorted list, and it becomes the play only for play
            // types other than NONE and VALUE.
            List<double> lenghtsLst = new List<double>();
            foreach (var item in cutLines)
            {
                lenghtsLst.Add(item.Density);
            }
            return lenghtsLst;
        }

        private void DividePolygonsByHLines_CP(PlayTypes playTypes, double playValue , ref List<Polygon> resultPolygons)
        {
            #region 
            // Every horizontal line of cutList is subtracted here as a band, not only those that
            // formed strips.
            List<CutLine> allCutlines = RemoveOppeningCutLine( cutList, false );

            List<Polygon> dividePlygons = new List<Polygon>();

            // Works on the pieces from the strip-cutting stage. dividePlygons is edited as lines
            // are applied, so a later line selects among the pieces left by earlier ones.
            dividePlygons.AddRange(all_newCutedPieces);

            List<Polygon> pResult = new List<Polygon>();
            // pResult collects the polygons that will trim pieces: the known openings plus any
            // band hole enclosed by a piece.
            pResult.AddRange(this.Openings);

            foreach (var line in allCutlines)
            {
                List<Polygon> selectedPolygons = new List<Polygon>();
                // Picks the pieces the line touches, either crossed by its start-to-end segment or
                // holding one of its ends.
                this.SelectPolygonsForCut(dividePlygons, line, ref selectedPolygons, false, false);

                foreach (Polygon pol in selectedPolygons)
                {
                    List<Polygon> aPolygons = new List<Polygon>();
                    List<Polygon> bPoligons = new List<Polygon>();
                    // aPolygons receives the contours left after subtracting the line's band.
                    // bPoligons receives the holes the band leaves inside a piece.
                    this.Local_ExtendCutline(pol, line, playTypes, playValue, ref aPolygons, ref bPoligons);

                    // A piece is replaced only when the difference gave contours; with none, the
                    // original piece stays. A band crossing a piece from side to side gives two
                    // contours, which take its place.
                    if (aPolygons.Count > 0)
                    {
                        foreach (Polygon item in aPolygons)
                        {
                            dividePlygons.Add(item);
                        }
                        dividePlygons.Remove(pol);
                    }

                    // A band lying inside a piece comes back as a hole. It is queued as a trimming
                    // polygon, and the trim phase below records it in Openings.
                    if (bPoligons.Count > 0)
                    {
                        foreach (var item in bPoligons)
                        {
                            pResult.Add(item);
                        }
                    }
                }
            }

            List<Polygon> allTrimedPols = new List<Polygon>();
            // Trimming works on a new list. Pieces added by one trim are therefore found by later
            // trimming polygons as well.
            allTrimedPols.AddRange(dividePlygons);

            foreach (var pol in pResult)
            {
                List<Polygon> sel = new List<Polygon>();
                this.SelectPolygonForOpeningCut(allTrimedPols, pol, ref sel);

                foreach (var p in sel)
                {
                    pelnovel.PolygonOperation polOperation = new pelnovel.PolygonOperation();
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum comparePolygon = polOperation.CsCmpTwoPolygons(p, pol);
                    // A colliding piece is replaced by what remains after subtracting the trimming
                    // polygon. If that difference gives nothing, the piece stays unchanged.
                    if (comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                    {
                        List<Polygon> sls = new List<Polygon>();
                        this.TrimPolygonByPolygon(p, pol, ref sls);
                        if (sls.Count > 0)
                        {
                            foreach (Polygon s in sls)
                            {
                                allTrimedPols.Add(s);
                            }
                            allTrimedPols.Remove(p);
                        }
                    }
                    // Hier die Öffnungen aktualisieren..
                    else if (comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                    {
                        // A trimming polygon wholly inside a piece does not cut it. It is recorded
                        // once in Openings, and the piece stays whole.
                        if (!this.Openings.Contains(pol))
                            this.Openings.Add(pol);
                    }
                }
            }

            // resultPolygons is cleared and refilled, so whatever the caller passed in is
            // replaced.
            resultPolygons.Clear();
            resultPolygons.AddRange(allTrimedPols);
            #endregion
        }



        /// <summary>
        /// Runs the same procedure as DividePolygonsByHLines_CP, with the vertical lines of cutList
        /// as the band source.
        /// </summary>
        private void DividePolygonsByVLines_CP( PlayTypes playType, double playValue, ref List<Polygon> resultPolygons )
        {
            #region 
            // With acceptOpenning false every vertical line is taken, including those that already
            // bounded the strips.
            List<CutLine> allCutlines = GetCutlinesToTrimBySensitivity( cutList, false );

            List<Polygon> dividePlygons = new List<Polygon>();

            dividePlygons.AddRange( all_newCutedPieces );

            List<Polygon> pResult = new List<Polygon>();
            pResult.AddRange( this.Openings );

            foreach( var line in allCutlines )
            {
                List<Polygon> selectedPolygons = new List<Polygon>();
                this.SelectPolygonsForCut( dividePlygons, line, ref selectedPolygons, false, false );

                foreach( Polygon pol in selectedPolygons )
                {
                    List<Polygon> aPolygons = new List<Polygon>();
                    List<Polygon> bPoligons = new List<Polygon>();
                    // Subtracts the vertical line's band from the piece, splitting contours into
                    // aPolygons and enclosed holes into bPoligons.
                    this.Local_ExtendCutline( pol, line, playType, playValue, ref aPolygons, ref bPoligons );
                    
                    if( aPolygons.Count > 0 )
                    {
                        foreach( Polygon item in aPolygons )
                        {
                            dividePlygons.Add( item );
                        }
                        dividePlygons.Remove( pol );
                    }

                    if( bPoligons.Count > 0 )
                    {
                        foreach( var item in bPoligons )
                        {
                            pResult.Add( item );
                        }
                    }
                }
            }

            List<Polygon> allTrimedPols = new List<Polygon>();
            allTrimedPols.AddRange( dividePlygons );

            foreach( var pol in pResult )
            {
                List<Polygon> sel = new List<Polygon>();
                this.SelectPolygonForOpeningCut( allTrimedPols, pol, ref sel );
                
                foreach( var p in sel )
                {
                    pelnovel.PolygonOperation polOperation = new pelnovel.PolygonOperation();
                    pelnovel.PolygonOperation.ComparePolygonTypeEnum comparePolygon = polOperation.CsCmpTwoPolygons( p, pol );
                    // Only colliding pieces are cut. A piece that contains the trimming polygon is
                    // handled by the branch below.
                    if( comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2 )
                    {
                        List<Polygon> sls = new List<Polygon>();
                        this.TrimPolygonByPolygon( p, pol, ref sls );
                        if( sls.Count > 0 )
                        {
                            foreach( Polygon s in sls )
                            {
                                allTrimedPols.Add( s );
                            }
                            allTrimedPols.Remove( p );
                        }
                    }
                    // Hier die Öffnungen aktualisieren..
                    else if( comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 )
                    {
                        // The Contains check keeps an opening listed once even when several pieces
                        // contain it.
                        if( !this.Openings.Contains( pol ) )
                            this.Openings.Add( pol );
                    }
                }
            }

            resultPolygons.Clear();
            resultPolygons.AddRange( allTrimedPols );

            #endregion
        }

        /// <summary>
        /// Gets the horizontal cutlines, optionally only those lying in openings.
        /// </summary>
        /// <param name="_cutList">The cut list.</param>
        /// <param name="acceptOpenning"></param>
        /// <returns></returns>
        private List<CutLine> RemoveOppeningCutLine(List<CutLine> _cutList, bool acceptOpenning)
        {
            // Keeps lines whose IsHorizontal is true; with acceptOpenning, only those for which
            // IsCutlineInsideOpening also holds. A line for which IsHorizontal is false is
            // dropped. The order follows _cutList.
            List<CutLine> allCutList = new List<CutLine>();

            foreach (CutLine item in _cutList)
            {
                bool getVertcal = item.IsHorizontal();
                if (getVertcal)
                {
                    if (acceptOpenning)
                    {
                        if (this.IsCutlineInsideOpening(item))
                            allCutList.Add(item);
                        continue;
                    }
                    else
                    {
                        allCutList.Add(item);
                        continue;
                    }
                }
            }

            return allCutList;
        }

        /// <summary>
        /// Gets the Horizontal cut lines.
        /// </summary>
        /// <param name="_cutList">The _cut list.</param>
        /// <returns></returns>
        private List<CutLine> GetHorizontalCutLines(List<CutLine> _cutList)
        {
            // Returns every horizontal line of the list, whether or not it reaches past the
            // outline.
            return this.RemoveOppeningCutLine(_cutList, false);
        }

        /// <summary>
        /// Gets the Vertical cut lines.
        /// </summary>
        /// <param name="_cutList">The _cut list.</param>
        /// <returns></returns>
        private List<CutLine> GetVerticalCutLines(List<CutLine> _cutList)
        {
            // Returns every vertical line of the list, whether or not it reaches past the outline.
            return this.GetCutlinesToTrimBySensitivity(_cutList, false);
        }

        /// <summary>
        /// Gets the list of double which are the valudes of St of the cutline list..
        /// </summary>
        /// <param name="horizontalLines">The horizontal lines.</param>
        /// <returns></returns>
        private List<double> GetSortedYYVectorOfByCutline(List<CutLine> horizontalLines)
        {
            // Reads CutLinePoints[0].Y of each line and sorts the values ascending, independent of
            // the list order. An empty list gives an empty result.
            List<double> yVectorPoints = new List<double>();
            foreach (var item in horizontalLines )
            {
                double yPoint = item.CutLinePoints[0].Y;
                yVectorPoints.Add(yPoint);
            }
            yVectorPoints.Sort();
            return yVectorPoints;
        }

        /// <summary>
        /// Gets the nearest point to the last polygon point whose angle test matches.
        /// </summary>
        /// <param name="cutedList">The points to check.</param>
        /// <param name="prePolygon">The polygon.</param>
        /// <param name="isFirstSegment">The expected result of the angle test.</param>
        /// <returns></returns>
        private T3D.Point ExtendByHoles(List<T3D.Point> cutedList, Polygon prePolygon, bool isFirstSegment )
        {
            T3D.Point intersect = null;
            if( prePolygon.Points.Count >= 2 )
            {
                double minimum = double.MaxValue;
                foreach (var item in cutedList)
                {
                    T3D.Point first = prePolygon.Points[prePolygon.Points.Count - 2] as T3D.Point;
                    T3D.Point second = prePolygon.Points[prePolygon.Points.Count - 1] as T3D.Point;
                    if (IsAnObtuseAngle(first, second, item) == isFirstSegment)
                    {
                        T3D.Point p_1 = prePolygon.Points[prePolygon.Points.Count - 1] as T3D.Point;
                        
                        double distance = T3D.Distance.PointToPoint( p_1, item );
                        if (distance < minimum)
                        {
                            minimum = distance;
                            intersect = item;
                        }
                    }
                }
            }
            return intersect;
        }

        /// <summary>
        /// Determines if the angle between AC is Obtuse .
        /// </summary>
        /// <param name="A">The a.</param>
        /// <param name="B">The b.</param>
        /// <param name="C">The c.</param>
        /// <returns></returns>
        private bool IsAnObtuseAngle(T3D.Point A, T3D.Point B, T3D.Point C)
        {
            T3D.Vector first = new T3D.Vector(B - A); // from A to B
            T3D.Vector second = new T3D.Vector(C - B); // from B to C

            return first.GetAngleBetween(second) * pelnovel.Constants.RAD_TO_DEG < 180;
        }
        #endregion

        /// <summary>
        /// Handle the the Holes and the Cut lines if is inside a hole..
        /// </summary>
        /// <param name="_polygon">The _polygon.</param>
        /// <param name="_line">The _line.</param>
        /// <param name="leftPolygons">The left polygons.</param>
        /// <param name="rigthPolygon">The rigth polygon.</param>
        private void Local_ExtendCutline(Polygon _polygon, CutLine _line, PlayTypes ptType, double ptValue, ref List<Polygon> leftPolygons, ref List<Polygon> rigthPolygon)
        {
            // Subtracts the band around one cut line from one piece. The two loops run at most
            // once each, and their breaks serve as exits.
            var leftPolygon = _polygon;
            while (leftPolygon != null)
            {
                var rightLine = _line;
                while (rightLine != null)
                {
                    // The band width comes from GetPlayAmount: 0.26 for NONE, the given value for
                    // VALUE, otherwise the line's Density. A null band adds nothing to either
                    // output list.
                    Polygon rightPolygonFromLine = rightLine.GetCutDensityPolygonByValue( GetPlayAmount(ptType, ptValue, rightLine.Density ) );
                    if( rightPolygonFromLine == null )
                        break;

                    Tools.TrimPolygon(ref leftPolygon);
                    Tools.TrimPolygon(ref rightPolygonFromLine);
                    pelnovel.PolygonOperation polOperation = new pelnovel.PolygonOperation();
                    // Takes the difference of piece minus band. Each result's contour goes to
                    // leftPolygons, and each of its inner polygons goes to rigthPolygon.
                    List<pelnovel.PolygonOperation.PolygonWithHoles> differences = polOperation.PolygonOperations(leftPolygon, rightPolygonFromLine, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
                    int outercounter = 0;
                    string pName = "";
                    foreach (pelnovel.PolygonOperation.PolygonWithHoles polWith in differences)
                    {
                        if (polWith.contourPolygon != null)
                        {
                            leftPolygons.Add(polWith.contourPolygon);
                        }
                        
                        if (polWith.innerPolygons.Count > 0)
                        {
                            foreach (Polygon item in polWith.innerPolygons)
                                rigthPolygon.Add(item);
                        }
                        outercounter++;
                        pName += "#RHSs";
                    }
                    break;
                }
                break;
            }
        }

        /// <summary>
        /// Trims the polygon by the trim polygon if they collide.
        /// </summary>
        /// <param name="_polygon">The polygon.</param>
        /// <param name="_trimPolygon">The trim polygon.</param>
        /// <param name="trimedPolygons">The trimed polygons.</param>
        private void TrimPolygonByPolygon(Polygon _polygon, Polygon _trimPolygon, ref List<Polygon> trimedPolygons)
        {
            // A null input adds nothing. Otherwise both polygons pass through Tools.TrimPolygon
            // before they are compared.
            if (_polygon != null && _trimPolygon != null)
            {
                Tools.TrimPolygon(ref _polygon);
                Tools.TrimPolygon(ref _trimPolygon);
                pelnovel.PolygonOperation polOper = new pelnovel.PolygonOperation();
                pelnovel.PolygonOperation.ComparePolygonTypeEnum comparePolygon = polOper.CsCmpTwoPolygons(_polygon, _trimPolygon);
                // Only colliding polygons are subtracted. When the trim polygon lies inside,
                // outside or around the polygon, trimedPolygons is left as passed.
                if (comparePolygon == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                {
                    List<pelnovel.PolygonOperation.PolygonWithHoles> differences = polOper.PolygonOperations(_polygon, _trimPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
                    if (differences.Count > 0)
                    {
                        foreach (pelnovel.PolygonOperation.PolygonWithHoles polWith in differences)
                        {
                            // Each non-null contour of the difference is appended, and holes of
                            // the results are not kept.
                            Polygon contour = polWith.contourPolygon;
                            if (contour != null)
                                trimedPolygons.Add(contour);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the band width used when subtracting a cut line from pieces. NONE gives 0.26
        /// rather than zero, so the band still has width; VALUE gives the value, and any other type
        /// gives the cut line's Density.
        /// </summary>
        private double GetPlayAmount(PlayTypes _piecesPlayTypes, double _piecesValue, double _cutLenght)
        {
            switch(_piecesPlayTypes)
            {
                case PlayTypes.NONE:
                return 0.26; 
                case PlayTypes.VALUE:
                return _piecesValue;
                default:
                    return _cutLenght;
            }
        }

        /// <summary>
        /// Gives the gap width between strips. Unlike GetPlayAmount, NONE gives 0, so neighbouring
        /// strips meet exactly at the line. Half goes to each side: VALUE 20 puts the strip edges
        /// 10 on either side of the line.
        /// </summary>
        private double GetAreaPlayAmount(PlayTypes _piecesPlayTypes, double _piecesValue, double _cutLenght)
        {
            switch(_piecesPlayTypes)
            {
                case PlayTypes.NONE:
                return 0.0; 
                case PlayTypes.VALUE:
                return _piecesValue;
                default:
                    return _cutLenght;
            }
        }

        public void TestDraw()
        {
        }
    }
}
