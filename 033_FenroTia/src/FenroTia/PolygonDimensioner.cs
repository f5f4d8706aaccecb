/*
 * Places straight dimension sets in a Tekla drawing view around a part's outer border and its
 * openings. CreateDimensions is the entry point: it reads four attribute sets from the settings
 * object, takes two axis vectors from the border shape, and uses SortLines to split border and
 * opening edges into X-type and XX-type lists. It then groups edges of polygon openings, line
 * openings and the outer border into EdgeGroups. CreateDimensionLines uses FindDimensionLine to
 * pick one edge per group and GetDimensionSide to pick a side, may add a crossing point on the
 * opening polygon, and passes the result to StraightDimensionSetHandler. The edge lists and axis
 * vectors are instance fields set inside CreateDimensions, so the helper methods depend on it
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;

using pelnovel;

namespace FenroTia
{
    /// <summary>
    /// Keeps per-call state in fields. CreateDimensions rebuilds the edge lists and group lists
    /// each time it runs with a non-null border polygon.
    /// </summary>
    class PolygonDimensioner
    {
        /// <summary>
        /// Settings source: the enable switches, the minimum edge lengths and the names of the four
        /// dimension attribute properties.
        /// </summary>
        OpeningDimensioner2 m_Data;

        // store global values

        public Tekla.Structures.Model.Model CurrentModel;
        /// <summary>
        /// Set at the start of CreateDimensions; CreateDimensionSet draws into this view.
        /// </summary>
        public Tekla.Structures.Drawing.View DrawingView;

        /// <summary>
        /// Each inner list holds the X-type groups of one opening, in processing order. It shares
        /// its index with m_AllOPENINGDimensions, which holds the XX-type groups of the same
        /// opening.
        /// </summary>
        List<List<EdgeGroup>> m_AllBORDERDimensions;
        List<List<EdgeGroup>> m_AllOPENINGDimensions;

        /// <summary>
        /// X-type edges of the border shape. CreateLineEdgeGroups uses them to drop line edges that
        /// lie on the border and to detect edges that touch it.
        /// </summary>
        List<LineSegment> m_BorderX;
        List<LineSegment> m_BorderXX;
        /// <summary>
        /// Opening edges sorted by SortLines. FindDimensionLine receives them as candidate
        /// reference lines.
        /// </summary>
        List<LineSegment> m_OpeningX;
        List<LineSegment> m_OpeningXX;
        /// <summary>
        /// Opening edges that SortLines put in neither axis list. FindDimensionLine always adds
        /// them to its candidates.
        /// </summary>
        List<LineSegment> m_AllLines;

        /// <summary>
        /// Edge directions taken from border shape corners 0→1 and 0→3. Every method that compares
        /// directions against them normalizes them in place first.
        /// </summary>
        Vector m_BorderXVector;
        Vector m_BorderXXVector;

        Tekla.Structures.Model.Polygon m_BorderPolygon;
        Tekla.Structures.Model.Polygon m_OpeningPolygon;

        /// <summary>
        /// Only stores the settings and the model. All drawing state is set later in
        /// CreateDimensions.
        /// </summary>
        public PolygonDimensioner(OpeningDimensioner2 data, ref Model model)
        {
            m_Data = data;
            CurrentModel = model;
        }

        /// <summary>
        /// borderShape must have at least four points, because indices 0, 1 and 3 are read. Nothing
        /// is drawn when borderPolygon is null.
        /// </summary>
        public void CreateDimensions(Tekla.Structures.Drawing.View view, Tekla.Structures.Drawing.Part part, Tekla.Structures.Model.Polygon borderPolygon, Tekla.Structures.Model.Polygon borderShape, Tekla.Structures.Model.Polygon openingPolygon, List<Tekla.Structures.Model.Polygon> polygonOpenings, List<List<LineSegment>> lineOpenings)
        {
            // get polygons to view
            DrawingView = view;

            // Selects the view before any dimension set is created in it.
            DrawingView.Select();

            // Each attribute set is loaded from the part using a property name from the settings.
            // The four sets style opening longitudinal, opening transversal, outside longitudinal
            // and outside transversal dimensions.
            StraightDimensionSet.StraightDimensionSetAttributes openLongAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part, m_Data.OpenLongProperty);
            StraightDimensionSet.StraightDimensionSetAttributes openTranAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part, m_Data.OpenTranProperty);
            StraightDimensionSet.StraightDimensionSetAttributes outsideLongAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part, m_Data.OutsideLongProperty);
            StraightDimensionSet.StraightDimensionSetAttributes outsideTranAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(part, m_Data.OutsideTranProperty);

            // get amount of distance between dimension lines
            double D = 2 * openLongAttributes.Text.Font.Height * DrawingView.Attributes.Scale;
            // The offset from the edge is two text heights scaled to model units. Example: font
            // height 2.5 in a 1:20 view gives 2 × 2.5 × 20 = 100.
            double D2 = 2 * openTranAttributes.Text.Font.Height * DrawingView.Attributes.Scale;
            double D3 = 2 * outsideLongAttributes.Text.Font.Height * DrawingView.Attributes.Scale;
            double D4 = 2 * outsideTranAttributes.Text.Font.Height * DrawingView.Attributes.Scale;

            m_BorderPolygon = borderPolygon;
            m_OpeningPolygon = openingPolygon;

            // Every list, vector and group below depends on the border, so nothing is computed
            // without it.
            if (m_BorderPolygon != null)
            {

                // initialize lines
                m_BorderX = new List<LineSegment>();
                m_BorderXX = new List<LineSegment>();
                m_OpeningX = new List<LineSegment>();
                m_OpeningXX = new List<LineSegment>();
                m_AllLines = new List<LineSegment>();

                // find vectors that represent X and XX directions

                m_BorderXVector = new Vector((borderShape.Points[1] as Point) - (borderShape.Points[0] as Point));
                m_BorderXXVector = new Vector((borderShape.Points[3] as Point) - (borderShape.Points[0] as Point));

                // find lines that are parallel to XX and X axis

                SortLines(borderShape, true);
                SortLines(m_OpeningPolygon, false);

                // initialize list that contains line groups as their own lists between dimensionlines
                m_AllBORDERDimensions = new List<List<EdgeGroup>>();
                m_AllOPENINGDimensions = new List<List<EdgeGroup>>();

                // create new normal point list about openings
                List<EdgeGroup> OdimensionsX = new List<EdgeGroup>();
                List<EdgeGroup> OdimensionsXX = new List<EdgeGroup>();
                List<EdgeGroup> BdimensionsX = new List<EdgeGroup>();
                List<EdgeGroup> BdimensionsXX = new List<EdgeGroup>();

                if (m_Data.OpenDimensionEnabled == true)
                {
                    // Each polygon opening adds one X list and one XX list at the same index of
                    // the two outer lists.
                    if (polygonOpenings.Count > 0) // find points about polygon openings
                    {
                        for (int ob = 0; ob < polygonOpenings.Count; ob++)
                        {
                            // New lists are created for every opening. Each opening's groups are
                            // stored as a separate list, so reusing the lists would merge openings
                            // into one dimension pass.
                            BdimensionsX = new List<EdgeGroup>();
                            BdimensionsXX = new List<EdgeGroup>();

                            CreatePolygonEdgeGroups(polygonOpenings[ob], ref BdimensionsX, ref BdimensionsXX);

                            m_AllBORDERDimensions.Add(BdimensionsX);
                            m_AllOPENINGDimensions.Add(BdimensionsXX);
                        }
                    }

                    // Line-defined openings are dimensioned only when outside dimensioning is off.
                    if (lineOpenings.Count > 0 && m_Data.OutsideDimensionEnabled == false)
                    {
                        for (int ob = 0; ob < lineOpenings.Count; ob++)
                        {
                            BdimensionsX = new List<EdgeGroup>();
                            BdimensionsXX = new List<EdgeGroup>();

                            CreateLineEdgeGroups(lineOpenings[ob], ref BdimensionsX, ref BdimensionsXX);

                            m_AllBORDERDimensions.Add(BdimensionsX);
                            m_AllOPENINGDimensions.Add(BdimensionsXX);
                        }
                    }
                }

                if (m_Data.OutsideDimensionEnabled == true)
                {
                    // The outer border uses the raw border polygon points, not borderShape. The
                    // result is one group per long enough edge.
                    CreateOutsideEdgeGroups(m_BorderPolygon.Points, ref OdimensionsX, ref OdimensionsXX);
                }

                // Passed by reference through every CreateDimensionLines call. FindDimensionLine
                // overwrites it for each group with +1 or -1, and that sign flips the offset
                // direction.
                int TRINIDATE = 1; // this is used to handle the lines between dimensionsets

                // create dims about openings

                if (m_Data.OpenDimensionEnabled == true)
                {
                    // The longitudinal pass takes the X-type groups of each opening and uses the
                    // opening's X-type edges as reference candidates.
                    if (m_Data.OpenLongitudinal == 1)
                    {
                        for (int ob = 0; ob < m_AllBORDERDimensions.Count; ob++)
                        {
                            List<EdgeGroup> SDB = m_AllBORDERDimensions[ob];
                            CreateDimensionLines(SDB, m_OpeningX, openLongAttributes, D, ref TRINIDATE);
                        }
                    }

                    // The transversal pass does the same with the XX-type groups, the XX-type
                    // opening edges and the transversal attributes.
                    if (m_Data.OpenTransversal == 1)
                    {
                        int N1 = 0;
                        while (N1 < m_AllOPENINGDimensions.Count)
                        {
                            List<EdgeGroup> SDB = m_AllOPENINGDimensions[N1];
                            CreateDimensionLines(SDB, m_OpeningXX, openTranAttributes, D2, ref TRINIDATE);

                            N1 = N1 + 1;
                        }
                    }
                }

                if (m_Data.OutsideDimensionEnabled == true)
                {
                    // The outer border groups also use the opening edge lists as candidates,
                    // because FindDimensionLine picks among them to choose a group edge.
                    CreateDimensionLines(OdimensionsX, m_OpeningX, outsideLongAttributes, D3, ref TRINIDATE);
                    CreateDimensionLines(OdimensionsXX, m_OpeningXX, outsideTranAttributes, D4, ref TRINIDATE);
                }
            } // end polygon exists
        }

        /// <summary>
        /// Draws one dimension set per group. The points are the two ends of the chosen group edge
        /// and, for marked groups, one extra point where that edge's line crosses the opening
        /// polygon.
        /// </summary>
        void CreateDimensionLines(List<EdgeGroup> groups, List<LineSegment> lines, StraightDimensionSet.StraightDimensionSetAttributes attributes, double distance, ref int side) // metodi ottaa kaikki dimensioitavat välit
        {
            for (int index = 0; index < groups.Count; index++)
            {
                EdgeGroup group = groups[index];
                // Read before FindDimensionLine runs, because it decides whether the opening
                // polygon is searched for a crossing point.
                bool isMarked = group.IsMarked;

                // try get line to dimension between selected lines and border polygon

                LineSegment dimensionLine = FindDimensionLine(group, lines, m_BorderPolygon, out side);

                // FindDimensionLine returns null when the group has no edges or there are no
                // candidate lines. Such a group is skipped, but side has still been reset to 1.
                if (dimensionLine != null)
                {
                    // initialize polygon intersection variables
                    Tekla.Structures.Geometry3d.Point intersection = null;

                    // try polygon intersection

                    if (isMarked)
                    {
                        // The segment is extended to an infinite line so that crossings beyond its
                        // ends are found.
                        intersection = FindOpeningIntersection(new Tekla.Structures.Geometry3d.Line(dimensionLine.Point1, dimensionLine.Point2), m_OpeningPolygon.Points);
                    }

                    // The order matters: CreateDimensionSet takes its direction from the first two
                    // points, so the edge ends must come before the crossing point.
                    PointList points = new PointList();

                    points.Add(dimensionLine.Point1);
                    points.Add(dimensionLine.Point2);

                    // try add intersection

                    if (isMarked && intersection != null)
                    {
                        points.Add(intersection);
                    }

                    // Example: distance 100 and side -1 give an offset of -100, which places the
                    // set on the opposite side of the edge.
                    CreateDimensionSet(points, attributes, distance * side);
                }
            }
        }

        /// <summary>
        /// Returns start moved toward end by factor times the segment length. Example: (0,0)→(10,0)
        /// with factor 0.5 gives (5,0); factor 1 gives end.
        /// </summary>
        Tekla.Structures.Geometry3d.Point GetPointOnLine(Point start, Point end, double factor) // lineSegment and value where on that line the point is
        {
            double length = Distance.PointToPoint(start, end);

            Vector direction = new Vector(end - start);
            direction.Normalize();
            double offsetLength = length * factor;
            Vector offset = direction * (offsetLength);

            Tekla.Structures.Geometry3d.Point result = new Tekla.Structures.Geometry3d.Point(start + offset);

            return result;
        }

        /// <summary>
        /// Splits the closed polygon's edges into X-type and XX-type lists. Results go into the
        /// border fields or the opening fields depending on isBorder.
        /// </summary>
        void SortLines(Tekla.Structures.Model.Polygon polygon, bool isBorder)
        {
            // The same field vectors are normalized again by every caller. Normalizing an already
            // unit vector leaves it unchanged, so repeating it is harmless.
            m_BorderXVector.Normalize(); // viivan suuntavektorin normalisointi
            m_BorderXXVector.Normalize();

            // luodaan tarvittavat listat
            List<LineSegment> existingX = new List<LineSegment>();
            List<LineSegment> existingXX = new List<LineSegment>();
            List<LineSegment> linesX = new List<LineSegment>();
            List<LineSegment> linesXX = new List<LineSegment>();
            List<LineSegment> otherLines = new List<LineSegment>();

            // loopataan polygonin pointteja

            for (int index = 0; index < polygon.Points.Count; index++)
            {
                int next = index + 1; // try next point

                // Wraps to point 0, so the closing edge from the last point back to the first is
                // included.
                if (next >= polygon.Points.Count) // if too high, take first
                {
                    next = 0;
                }

                LineSegment segment = new LineSegment(polygon.Points[index] as Point, polygon.Points[next] as Point);
                Vector direction = segment.GetDirectionVector();
                direction.Normalize();

                //tarkastetaan onko LineSegmentin suuntavektori sama kuin jonkun viivan

                if (SectionBuilder.VectorsEqual(direction, m_BorderXVector) || SectionBuilder.VectorsEqual(direction, (m_BorderXVector * (-1))) || Compare.GE(Math.Abs(direction.X), Math.Abs(direction.Y))) // if x is higher
                {
                    // existingX is never filled here, so the first test passes and every X-type
                    // edge is kept. The same holds for existingXX below.
                    if (existingX.Count == 0 || ExistsInList(segment, existingX))
                    {
                        linesX.Add(segment);
                    }
                }
                else if (SectionBuilder.VectorsEqual(direction, m_BorderXXVector) || SectionBuilder.VectorsEqual(direction, (m_BorderXXVector * (-1))) || Compare.LT(Math.Abs(direction.X), Math.Abs(direction.Y))) //jos y on suurin
                {
                    if (existingXX.Count == 0 || ExistsInList(segment, existingXX))
                    {
                        linesXX.Add(segment);
                    }
                }
                else
                {
                    otherLines.Add(segment);
                }
            }

            // Border edges replace m_BorderX and m_BorderXX. Opening edges replace the opening
            // lists and m_AllLines.
            if (isBorder == true)
            {
                m_BorderX = linesX;
                m_BorderXX = linesXX;
            }
            else
            {
                m_OpeningX = linesX;
                m_OpeningXX = linesXX;
                m_AllLines = otherLines;
            }
        }

        /// <summary>
        /// Builds one group per border edge longer than OutsideMinDimension. Unlike the opening
        /// methods, it never merges edges of equal length.
        /// </summary>
        void CreateOutsideEdgeGroups(ArrayList points, ref List<EdgeGroup> groupsX, ref List<EdgeGroup> groupsXX) // Create outside border data
        {
            m_BorderXVector.Normalize(); // viivan suuntavektorin normalisointi
            m_BorderXXVector.Normalize();

            for (int index = 0; index < points.Count; index++)
            {
                // etsitään edellinen piste
                int previous = index - 1;

                // The edge runs from the previous point to the current one. At index 0 the
                // previous point wraps to the last point, so the closing edge is included.
                if (index == 0)
                {
                    previous = points.Count - 1;
                }

                LineSegment segment = new LineSegment(points[previous] as Point, points[index] as Point);
                double length = segment.Length(); // length of the lineSegment

                Vector direction = segment.GetDirectionVector();

                // resuasetetaan halutun lineSegmentin suuntavektorin pituus

                direction.Normalize();

                // The test is strict: an edge exactly OutsideMinDimension long gets no group.
                if (Compare.GT(length, m_Data.OutsideMinDimension))
                {
                    EdgeGroup group;

                    //tarkastetaan onko viivan suuntavektori sama kuin jonkun viivan
                    if (SectionBuilder.VectorsEqual(direction, m_BorderXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXVector * (-1)))) || Compare.GE(Math.Abs(direction.X), Math.Abs(direction.Y)))
                    {
                        // Outside groups are unmarked and have no source polygon.
                        // CreateDimensionLines therefore adds no crossing point, and
                        // GetDimensionSide tests against the border polygon.
                        group.Length = length;
                        group.Edges = new List<LineSegment>();
                        group.Edges.Add(segment);
                        group.IsMarked = false;
                        group.IsPolygonEdge = false;
                        group.SourcePolygon = null;
                        groupsX.Add(group);
                    }
                    else if ((SectionBuilder.VectorsEqual(direction, m_BorderXXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXXVector * (-1)))) || Compare.LT(Math.Abs(direction.X), Math.Abs(direction.Y))))
                    {
                        group.Length = length;
                        group.Edges = new List<LineSegment>();
                        group.Edges.Add(segment);
                        group.IsMarked = false;
                        group.IsPolygonEdge = false;
                        group.SourcePolygon = null;
                        groupsXX.Add(group);
                    }
                }
            }
        }

        /// <summary>
        /// Groups a polygon opening's edges by length, per axis. Edges of equal length share one
        /// group, so a 600 × 400 axis-aligned rectangle gives one X group with two 600 edges and
        /// one XX group with two 400 edges.
        /// </summary>
        void CreatePolygonEdgeGroups(Tekla.Structures.Model.Polygon polygon, ref List<EdgeGroup> groupsX, ref List<EdgeGroup> groupsXX) // Create real polygon data
        {
            int groupIndex;

            m_BorderXVector.Normalize(); // viivan suuntavektorin normalisointi
            m_BorderXXVector.Normalize();

            for (int index = 0; index < polygon.Points.Count; index++)
            {
                // etsitään seuraava piste
                int next = index + 1;

                if (next >= polygon.Points.Count)
                {
                    next = 0;
                }

                LineSegment segment = new LineSegment(polygon.Points[index] as Point, polygon.Points[next] as Point);
                double length = segment.Length(); // lineSegmentin pituus

                Vector direction = segment.GetDirectionVector(); // LineSegmentin suuntavektori

                // resuasetetaan halutun lineSegmentin suuntavektorin pituus
                direction.Normalize();

                // Edges no longer than OpenMinDimension are left out of both axes.
                if (Compare.GT(length, m_Data.OpenMinDimension))
                {

                    //tarkastetaan onko viivan suuntavektori sama kuin jonkun viivan
                    if (SectionBuilder.VectorsEqual(direction, m_BorderXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXVector * (-1)))) || Compare.GE(Math.Abs(direction.X), Math.Abs(direction.Y)))
                    {

                        bool Added = false;

                        // try find existing

                        if (groupsX.Count > 0)
                        {
                            if (TryFindGroup(groupsX, length, out groupIndex)) // if has
                            {
                                // EdgeGroup is a struct, so groupsX[groupIndex] returns a copy.
                                // The add still reaches the stored group because Edges is a shared
                                // list reference.
                                groupsX[groupIndex].Edges.Add(segment);
                                Added = true;
                            }
                        }

                        if (Added == false)
                        {
                            EdgeGroup group;
                            group.Length = length;
                            group.Edges = new List<LineSegment>();
                            group.Edges.Add(segment);
                            // Polygon opening groups are marked and keep their polygon.
                            // CreateDimensionLines then searches for a crossing point, and
                            // GetDimensionSide tests against this polygon.
                            group.IsMarked = true;
                            group.IsPolygonEdge = true;
                            group.SourcePolygon = polygon;
                            groupsX.Add(group); //eli jos taulussa ei ole jo X viivaa se lisätään taulun viimeiseksi.
                        }
                    }
                    else if ((SectionBuilder.VectorsEqual(direction, m_BorderXXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXXVector * (-1)))) || Compare.LT(Math.Abs(direction.X), Math.Abs(direction.Y))))
                    {

                        bool Added = false;

                        // try find existing

                        if (groupsXX.Count > 0)
                        {
                            if (TryFindGroup(groupsXX, length, out groupIndex)) // if has
                            {
                                groupsXX[groupIndex].Edges.Add(segment);
                                Added = true;
                            }
                        }

                        if (Added == false)
                        {
                            EdgeGroup group;
                            group.Length = length;
                            group.Edges = new List<LineSegment>();
                            group.Edges.Add(segment);
                            group.IsMarked = true;
                            group.IsPolygonEdge = true;
                            group.SourcePolygon = polygon;
                            groupsXX.Add(group); //eli jos taulussa ei ole jo XX viivaa se lisätään taulun viimeiseksi.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups edges of a line-defined opening by length, per axis, with the same merging as
        /// CreatePolygonEdgeGroups. Groups start unmarked and are marked only after all edges are
        /// counted.
        /// </summary>
        void CreateLineEdgeGroups(List<LineSegment> lines, ref List<EdgeGroup> groupsX, ref List<EdgeGroup> groupsXX) // Create polygon with border option
        {
            int groupIndex = 0;

            m_BorderXVector.Normalize(); // viivan suuntavektorin normalisointi
            m_BorderXXVector.Normalize();

            // DY is set by touching the border, but the checks after the loop decide its final
            // value. EP and EY count the edges kept per axis, including edges merged into an
            // existing group.
            bool DY = false; // has intersection with border
            int EP = 0; // amount of added X lines
            int EY = 0; // amount of added XX lines

            // dimensiolistojen luonti

            for (int index = 0; index < lines.Count; index++)
            {
                // fetch lineSegment and variables
                LineSegment segment = lines[index];

                double length = segment.Length(); // length of the lineSegment

                Vector direction = segment.GetDirectionVector(); // LineSegmentin suuntavektori
                direction.Normalize();

                // The length limit here is OutsideMinDimension, not OpenMinDimension.
                if (Compare.GT(length, m_Data.OutsideMinDimension))
                {
                    // check X axis

                    if ((SectionBuilder.VectorsEqual(direction, m_BorderXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXVector * (-1)))) || Compare.GE(Math.Abs(direction.X), Math.Abs(direction.Y)))
                        && ExistsInList(segment, m_BorderX) == false) // if lineSegment doesn't exist in ignorelist
                    {
                        // Touching means an end point of the edge lies on a border edge of the
                        // other axis.
                        if (DY == false && TouchesList(segment, m_BorderXX) == true)
                        { DY = true; }

                        if (groupsX.Count > 0 && TryFindGroup(groupsX, length, out groupIndex)) // if has
                        {
                            EP = EP + 1;
                            groupsX[groupIndex].Edges.Add(segment);
                        }
                        else
                        {
                            EdgeGroup group;
                            group.Length = length;
                            group.Edges = new List<LineSegment>();
                            group.Edges.Add(segment);
                            group.IsMarked = false;
                            group.IsPolygonEdge = false;
                            group.SourcePolygon = null;
                            groupsX.Add(group); //eli jos taulussa ei ole jo X viivaa se lisätään taulun viimeiseksi.
                            EP = EP + 1;
                        }
                    }

                    // same for XX axis
                    else if ((SectionBuilder.VectorsEqual(direction, m_BorderXXVector) || (SectionBuilder.VectorsEqual(direction, (m_BorderXXVector * (-1)))) || Compare.LT(Math.Abs(direction.X), Math.Abs(direction.Y))))
                    {
                        // XX-type edges lying fully on a border XX edge are skipped.
                        if (ExistsInList(segment, m_BorderXX) == false)
                        {
                            if (DY == false && TouchesList(segment, m_BorderX) == true)
                            { DY = true; }


                            if (groupsXX.Count > 0 && TryFindGroup(groupsXX, length, out groupIndex))
                            {
                                groupsXX[groupIndex].Edges.Add(segment);
                                EY = EY + 1;
                            }
                            else
                            {
                                EdgeGroup group;
                                group.Length = length;
                                group.Edges = new List<LineSegment>();
                                group.Edges.Add(segment);
                                group.IsMarked = false;
                                group.IsPolygonEdge = false;
                                group.SourcePolygon = null;
                                groupsXX.Add(group);
                                EY = EY + 1;
                            }
                        }
                    }
                }
            }
            // Together with the reset below, this makes DY end true exactly when EP or EY is
            // greater than one. Example: EP 1 and EY 3 give true; EP 1 and EY 1 give false.
            if (DY == false)
            {
                if (EP > 1 || EY > 1) // if true, it means that there exists several lines on one axis
                {
                    DY = true;
                }
            }

            // reset if there are not enough lines on either axis
            if (DY == true && EP < 2 && EY < 2)
            {
                DY = false;
            }

            // When one axis has several edges and the other has exactly one, the single-edge axis
            // is marked so its dimension gets a crossing point. When both counts are 1, nothing is
            // marked.
            if (DY == true)
            {
                if (EP == 1)
                {
                    for (int HX = 0; HX < groupsX.Count; HX++)
                    {
                        // The struct copy is changed and then written back to the list. Without
                        // the assignment on the next lines, the mark would be lost.
                        EdgeGroup AX = groupsX[HX];
                        AX.IsMarked = true;
                        groupsX[HX] = AX;
                    }
                }
                if (EY == 1)
                {
                    for (int HX = 0; HX < groupsXX.Count; HX++)
                    {
                        EdgeGroup AX = groupsXX[HX];
                        AX.IsMarked = true;
                        groupsXX[HX] = AX;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first group whose length matches within Compare tolerance. groupIndex is 0
        /// when no group matches, so callers must check the return value.
        /// </summary>
        bool TryFindGroup(List<EdgeGroup> groups, double length, out int groupIndex) // checks if group with same length already exists
        {
            bool Added = false;
            groupIndex = 0;

            for (int index = 0; index < groups.Count; index++)
            {
                if (Compare.EQ(groups[index].Length, length))
                {
                    groupIndex = index;
                    Added = true;
                    break;
                }
            }

            return Added;
        }

        /// <summary>
        /// Returns one of the group's own edges, not a candidate. The candidate only decides which
        /// group edge is chosen. side is 1 unless a result is found, in which case GetDimensionSide
        /// sets it.
        /// </summary>
        LineSegment FindDimensionLine(EdgeGroup group, List<LineSegment> lines, Tekla.Structures.Model.Polygon borderPolygon, out int side) // line segment, matching lines, border polygon
        {
            // find intersection/equals between border

            List<LineSegment> groupLines = group.Edges;
            Tekla.Structures.Model.Polygon groupPolygon = group.SourcePolygon;

            LineSegment result = null;
            side = 1;

            List<LineSegment> candidates = new List<LineSegment>();
            // Candidates are the given axis lines plus the unclassified opening edges.
            candidates.AddRange(lines);
            candidates.AddRange(m_AllLines);

            //find matches

            if (groupLines.Count > 0 && candidates.Count > 0)
            {
                // get LineSegment that has largest distance between selected
                LineSegment candidate;

                // The starting minimum of 10000 means candidates at that distance or farther never
                // become the closest.
                double minDistance = 10000;
                double maxDistance = 0;
                int closestIndex = 0; int closestGroupIndex = 0; int farthestIndex = 0;

                double distance;

                for (int index = 0; index < candidates.Count; index++)
                {
                    candidate = candidates[index];

                    // Edges already in the group are not compared with themselves.
                    if (groupLines.Contains(candidate) == false)
                    {
                        for (int lineIndex = 0; lineIndex < groupLines.Count; lineIndex++)
                        {
                            distance = Geo.GetDistanceBetweenTwoLineSegments3D(candidate.Point1, candidate.Point2, groupLines[lineIndex].Point1, groupLines[lineIndex].Point2, false);

                            // Zero distances, such as touching or shared edges, are ignored. If
                            // every distance is zero, the indices stay 0 and the first candidate
                            // is used.
                            if (Compare.NZ(distance))
                            {
                                if (Compare.LT(distance, minDistance))
                                {
                                    minDistance = distance;
                                    closestIndex = index;
                                    closestGroupIndex = lineIndex;
                                }
                                if (Compare.GT(distance, maxDistance))
                                {
                                    maxDistance = distance;
                                    farthestIndex = index;
                                }
                            }
                        }
                    }
                }


                // A group with several edges is measured against its nearest candidate. A
                // single-edge group is measured against its farthest candidate.
                if (groupLines.Count > 1)
                {
                    candidate = candidates[closestIndex];
                }
                else
                { candidate = candidates[farthestIndex]; }

                maxDistance = 0;

                {
                    // Starts from the group edge that was nearest in the first loop. It is
                    // replaced by any edge farther from the chosen candidate than zero.
                    int bestIndex = closestGroupIndex;

                    for (int index = 0; index < groupLines.Count; index++)
                    {
                        LineSegment groupLine = groupLines[index];
                        distance = Geo.GetDistanceBetweenTwoLineSegments3D(candidate.Point1, candidate.Point2, groupLine.Point1, groupLine.Point2, false);

                        if (Compare.GT(distance, maxDistance))
                        {
                            maxDistance = distance;
                            bestIndex = index;
                        }
                    }

                    // For a single-edge group this is always that edge.
                    result = groupLines[bestIndex]; // return best match
                }

                //set by dimensionline X/XX linetype
                side = GetDimensionSide(result, borderPolygon, groupPolygon);
            }

            return result;
        }

        /// <summary>
        /// Finds where the infinite line crosses the polygon edges, ignoring crossings at the
        /// line's own two defining points. Returns null when none remain.
        /// </summary>
        private Tekla.Structures.Geometry3d.Point FindOpeningIntersection(Tekla.Structures.Geometry3d.Line line, ArrayList points)// valitun viivan leikkauspisteiden haku
        {

            // found points
            List<Tekla.Structures.Geometry3d.Point> found = new List<Tekla.Structures.Geometry3d.Point>();
            List<Tekla.Structures.Geometry3d.Point> intersections = new List<Tekla.Structures.Geometry3d.Point>();

            // find intersection
            Tekla.Structures.Geometry3d.Point result = null;
            LineSegment edge = new LineSegment();

            // Starts at 1 and pairs each point with the one before it, so the closing edge is not
            // tested in this loop.
            for (int index = 1; index < points.Count; index++)
            {

                edge = new LineSegment(points[index - 1] as Tekla.Structures.Geometry3d.Point, points[index] as Tekla.Structures.Geometry3d.Point);

                if (Intersect.IntersectLineToLineSegment2D(line, edge, ref intersections))
                {
                    // Only the first entry of intersections is read, and the list is reused for
                    // every edge.
                    if (!(SectionBuilder.PointsNearlyEqual(line.Origin, intersections[0])))
                    {
                        if (!(SectionBuilder.PointsNearlyEqual(line.Origin + (Vector)line.Direction, intersections[0]))) //(if point is not same as origin or same as origin+direction
                        {

                            found.Add(intersections[0]);
                        }
                    }
                }
            }
            // The closing edge is tested only if fewer than two crossings were found. This test
            // uses the 3D intersection and 2D point comparison.
            if (found.Count < 2) // closing edge of selected opening
            {

                edge = new LineSegment(points[0] as Tekla.Structures.Geometry3d.Point, points[points.Count - 1] as Tekla.Structures.Geometry3d.Point);

                if (Intersect.IntersectLineToLineSegment3D(line, edge, ref intersections))
                {
                    if (!(Geo.CompareTwoPoints2D(line.Origin, intersections[0])) && !(Geo.CompareTwoPoints2D(line.Origin + (Vector)line.Direction, intersections[0]))) //(if point is not same as origin or same as origin+direction
                    {
                        found.Add(intersections[0]);
                    }
                }
            }
            if (found.Count > 0)
            {
                // When at least two distinct crossings exist, the one nearest the midpoint between
                // origin and origin plus direction is returned.
                if (found.Count > 1 && Geo.CompareTwoPoints2D(found[0], found[1]) == false) //if the intersection points are opposite of each others
                {

                    Tekla.Structures.Geometry3d.Point middle = GetPointOnLine(line.Origin, line.Origin + (Vector)line.Direction, 0.5);

                    double closestDistance = Distance.PointToPoint(found[0], middle);
                    int closestIndex = 0;

                    for (int index = 1; index < found.Count; index++)
                    {
                        double distance = Distance.PointToPoint(found[index], middle);

                        if (Compare.LT(distance, closestDistance))
                        {
                            closestDistance = distance;
                            closestIndex = index;
                        }
                    }
                    // Ties keep the earlier point because the comparison is strictly less than.
                    result = found[closestIndex];
                }
                else
                {
                    result = found[0];
                }
            }

            return result;
        }

        /// <summary>
        /// Returns +1 or -1 by checking whether a point beside the line lies inside a polygon. The
        /// opening polygon is used when given, otherwise the border, and the two cases use opposite
        /// signs.
        /// </summary>
        int GetDimensionSide(LineSegment line, Tekla.Structures.Model.Polygon borderPolygon, Tekla.Structures.Model.Polygon openingPolygon) // FIND DIMENSIONLINE X/XX VALIDATION. 
        { // laskenellaan kohtisuorat pisteet y = -x, x = y
          // valitun viivan suuntavektori mistä halutaan saada ortogonaaliset vektorit

            int side;

            Vector direction = new Vector(line.Point2 - line.Point1);

            direction.Normalize();

            // Rotates the unit direction 90° in the XY plane: (x,y) becomes (y,-x). Example:
            // (1,0,0) gives (0,-1,0).
            direction = new Vector(direction.Y, direction.X * (-1), 0); // ortogonaalivektori viivan suuntavektorista
            Tekla.Structures.Geometry3d.Point middle = DimensionHelpers.OffsetPoint(line.Point1, line.Point2, 0.5);
            // The test point is 3 model units off the line. Features narrower than that can put it
            // on the other side.
            Tekla.Structures.Geometry3d.Point testPoint = middle + direction * 3; // test point 3 units from the middle of the line

            // Inside the opening gives -1. Inside the border gives +1.
            if (!(openingPolygon == null)) // if opening polygon is given, test it first
            {
                if (Geo.IsPointInsidePolygon2D(openingPolygon, testPoint))
                {
                    side = -1; //XX line
                }
                else
                {
                    side = 1; // X line
                }
            }
            else
            {
                if (Geo.IsPointInsidePolygon2D(borderPolygon, testPoint))
                {
                    side = 1; // X line
                }
                else
                {
                    side = -1; // XX line
                }
            }
            return side;
        }

        /// <summary>
        /// True when either end of other lies on line in 2D. TouchesList uses it.
        /// </summary>
        bool SharesPoint(LineSegment line, LineSegment other) // checks if either end point of other lies on line
        {
            return Geo.IsPointInLineSegment2D(line.Point1, line.Point2, other.Point1) || Geo.IsPointInLineSegment2D(line.Point1, line.Point2, other.Point2);
        }

        /// <summary>
        /// True only when both ends of other lie on line, meaning other is a part of line.
        /// ExistsInList uses it.
        /// </summary>
        bool ContainsSegment(LineSegment line, LineSegment other)
        {
            return Geo.IsPointInLineSegment2D(line.Point1, line.Point2, other.Point1) && Geo.IsPointInLineSegment2D(line.Point1, line.Point2, other.Point2);
        }

        /// <summary>
        /// Returns true as soon as any line in the list fully contains the segment. An empty list
        /// gives false.
        /// </summary>
        bool ExistsInList(LineSegment segment, List<LineSegment> lines)  // comparing if lineSegment coords exist on lineSegment container
        {
            bool exists = false;

            for (int index = 0; index < lines.Count; index++)
            {
                if (ContainsSegment(lines[index], segment)) 
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Returns true as soon as any line in the list has an end point of the segment lying on
        /// it. An empty list gives false.
        /// </summary>
        bool TouchesList(LineSegment segment, List<LineSegment> lines)  // comparing if lineSegment end point exists on lineSegment container
        {
            bool touches = false;

            for (int index = 0; index < lines.Count; index++)
            {
                if (SharesPoint(lines[index], segment))
                {
                    touches = true;
                    break;
                }
            }
            return touches;
        }

        /// <summary>
        /// Needs at least two points, and points 0 and 1 must differ, because their direction sets
        /// the offset vector.
        /// </summary>
        void CreateDimensionSet(PointList points, StraightDimensionSet.StraightDimensionSetAttributes attributes, double distance)
        {
            Vector direction = new Vector(points[1] - points[0]);
            direction.Normalize();
            // Uses the same clockwise rotation as GetDimensionSide, so a positive distance offsets
            // toward the side that GetDimensionSide tests.
            direction = new Vector(direction.Y, direction.X * -1, 0); //sets vector 90 degree angle

            StraightDimensionSetHandler handler = new StraightDimensionSetHandler();

            handler.CreateDimensionSet(DrawingView, points, direction, distance, attributes);
        }

        /// <summary>
        /// Value type: changes made through a list indexer act on a copy unless the copy is written
        /// back. Edges is a reference, so adding edges affects the stored group.
        /// </summary>
        struct EdgeGroup
        {
            public List<LineSegment> Edges; // lines of same length
            public double Length; // length of the lines
            /// <summary>
            /// When true, CreateDimensionLines adds the crossing point with the opening polygon to
            /// the dimension set.
            /// </summary>
            public bool IsMarked;
            public bool IsPolygonEdge;
            /// <summary>
            /// Null for outside and line-opening groups. GetDimensionSide then falls back to the
            /// border polygon.
            /// </summary>
            public Tekla.Structures.Model.Polygon SourcePolygon; // polygon
        }
    }
}
