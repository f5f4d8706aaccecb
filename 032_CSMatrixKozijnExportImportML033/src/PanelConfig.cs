/*
 * Reads KOZIJN groups from an XML file into plain data objects and later turns each group into
 * Tekla Structures parts. PanelConfig makes one PanelGroup per top-level KOZIJN. Each group parses
 * its segments, outlines and placements, each segment parses its rows and their vertices, and the
 * group then sorts its segments into plain, crossing and tapered lists. GenerateParts opens a work
 * plane at a placement and builds one beam per row. It cuts each beam to its row outline with
 * temporary plates computed through ClipperLib, cuts along-X plain beams with the across segments'
 * cuts, adds outline plates and reports each segment. Parts copy a set SourcePart or Host, or else
 * use a PartSpec.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using ClipperLib;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;


/// <summary>
/// Outer type that owns the parsed groups. Its nested types can reach its private static helpers
/// and constants, which is how PanelSegment calls GetClipperLibPolygon, ConvertPoint and
/// MarginBetweenPointsMM without a qualifier.
/// </summary>
internal class PanelConfig
{
    #region Constants

    public const string PanelDescriptionKey = "PANEL_DESCRIPTION";

    public const string PanelSideKey = "PANEL_SIDE";

    /// <summary>
    /// Margin for all intersection between two points.
    /// </summary>
    private const double MarginBetweenPointsMM = 0.5;

    /// <summary>
    /// Multiplier to convert millimeters to integer. Used only for the integer math in ClipperLib library.
    /// </summary>
    private const double MM_TO_INT_MULTIPLIER = 100000.0;

    #endregion
    #region Private fields

    /// <summary>
    /// List of panel groups as parsed from the supplied XML file. Must never be null.
    /// </summary>
    private List<PanelGroup> m_Panels;


    #endregion
    #region Constructors

    /// <summary>
    /// A missing file is not an error, and Panels then stays an empty list. Only KOZIJN elements
    /// directly under a COMPONENTEN child of the document's last top-level node become groups, and
    /// every other node at those two levels is skipped. Load throws XmlException on malformed XML,
    /// and an exception from a PanelGroup constructor propagates out of this constructor.
    /// </summary>
    public PanelConfig(string filePath)
    {
        // Assigned before the existence check, so Panels is non-null on every path, including the
        // missing-file path.
        this.Panels = new List<PanelGroup>();

        if (System.IO.File.Exists(filePath))
        {
            XmlDocument doc = new XmlDocument();

            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            doc.XmlResolver = null;

            doc.Load(filePath);

            foreach (XmlNode node in doc.LastChild.ChildNodes)
            {
                if (node.Name == "COMPONENTEN")
                {
                    foreach (XmlNode componentenNode in node.ChildNodes)
                    {
                        if (componentenNode.Name == "KOZIJN")
                        {
                            this.Panels.Add(new PanelGroup(componentenNode));
                        }
                    }
                }
            }
        }
    }

    #endregion
    #region Properties

    /// <summary>
    /// Getter/setter of the m_Panels member. Never null.
    /// </summary>
    public List<PanelGroup> Panels
    {
        get
        {
            return this.m_Panels;
        }
        private set
        {
            this.m_Panels = value;
        }
    }

    #endregion
    #region Public methods
    #region static methods

    /// <summary>
    /// Converts the polygon from Tekla structures to corresponding polygon in ClipperLib. The Tekla structures' polygon hasn't to be closed.
    /// </summary>
    /// <param name="polygon">Tekla Stuctures polygon.</param>
    /// <returns>ClipperLib polygon.</returns>
    private static List<List<IntPoint>> GetClipperLibPolygon(Tekla.Structures.Model.Polygon polygon)
    {
        // ClipperLib takes a list of paths, and the whole Tekla polygon becomes one path in its
        // point order, with Z dropped by ConvertPoint. Clipper treats each path as closed, so the
        // first point need not be repeated at the end.
        List<List<IntPoint>> ret = new List<List<IntPoint>>();

        List<IntPoint> temp = new List<IntPoint>();

        foreach (Point position in polygon.Points)
        {
            temp.Add(PanelConfig.ConvertPoint(position));
        }

        ret.Add(temp);

        return ret;
    }

    /// <summary>
    /// Converts Tekla structures' point to ClipperLib point.
    /// </summary>
    /// <param name="point">Tekla Structures' point.</param>
    /// <returns>ClipperLib point.</returns>
    private static IntPoint ConvertPoint(Point point)
    {
        // Scaling by 100000 keeps five decimals of a millimetre: X = 1234.567891 becomes
        // 123456789.1, which rounds to 123456789. The range of long leaves room for coordinates
        // far beyond any model size. Z is not carried, because ClipperLib works in 2D.
        long X = (long)Math.Round(point.X * MM_TO_INT_MULTIPLIER, 0);

        long Y = (long)Math.Round(point.Y * MM_TO_INT_MULTIPLIER, 0);

        return new IntPoint(X, Y);
    }

    /// <summary>
    /// Converts ClipperLib point to Tekla structures' point.
    /// </summary>
    /// <param name="point">ClipperLib point.</param>
    /// <returns>Tekla structures' point.</returns>
    private static Point ConvertPoint(IntPoint point)
    {
        // Inverse of the other overload, up to its rounding: 123456789 becomes 1234.56789 mm. The
        // result always lies at Z = 0.
        return new Point(point.X / MM_TO_INT_MULTIPLIER, point.Y / MM_TO_INT_MULTIPLIER, 0);
    }

    #endregion
    #endregion

    /// <summary>
    /// One straight run of panel rows between StartPoint and EndPoint. The constructor only parses.
    /// BuildParts creates a beam per row in a local plane built from the two points. Afterwards
    /// CutBeam holds the first beam, which later beams are joined to, and NearCuts and FarCuts hold
    /// the outline cuts whose contours reach the positive or the negative local Y side.
    /// </summary>
    public class PanelSegment
    {
        #region Private fields

        private double m_LengthMM;

        /// <summary>
        /// Read only for tapered segments. BuildParts uses it to shift the second work plane along
        /// Z, and it stays 0 for other segments.
        /// </summary>
        private double m_HeightMM;

        /// <summary>
        /// Extra length given to the last row's beam, read from the HEIGHT attribute of the
        /// ENDPOINT node.
        /// </summary>
        private double m_EndHeightMM;

        /// <summary>
        /// Subtracted from the first row's Top when that row's beam is placed, read from
        /// DISTANCETOEDGE on STARTPOINT.
        /// </summary>
        private double m_DistanceToEdge;

        private string m_BaseMarkName;

        /// <summary>
        /// Rows sorted ascending by Top after parsing, so index 0 and the last index are the rows
        /// that receive m_DistanceToEdge and m_EndHeightMM.
        /// </summary>
        private List<PanelRow> m_Panels;

        private List<BooleanPart> m_NearCuts;

        private List<BooleanPart> m_FarCuts;

        private Point m_EndPoint;

        private bool m_IsTapered;

        /// <summary>
        /// Set by BuildParts and false until it runs; BuildSegments reads it to split plain
        /// segments for CutCrossings.
        /// </summary>
        private bool m_IsAlongX;

        private string m_Mark;

        private string m_PartName;

        private Part m_SourcePart;

        private Point m_StartPoint;

        /// <summary>
        /// The first beam created by BuildParts; later rows are attached to it by a BOOLEAN_ADD in
        /// SetBooleanAsInfo. Null after a build means no beam was created, which ReportResults
        /// records as Failed.
        /// </summary>
        private Beam m_CutBeam;

        private double m_Thickness;

        #endregion

        #region Constructors

        /// <summary>
        /// kozijnNode is one child of a KOZIJN element: its own attributes give the type, depth and
        /// tapered height, and the children of its first child give the mark, the end points and
        /// the rows. Every attribute read here must exist, because a missing one makes the indexer
        /// return null and .Value throw NullReferenceException. A value that TryParse cannot read
        /// becomes 0.
        /// </summary>
        public PanelSegment(string GUIDfromXML, XmlNode kozijnNode)
        {
            // Fallback mark, replaced below by the text of an OBJECTGUID child when one exists.
            this.Mark = GUIDfromXML;

            this.m_Panels = new List<PanelRow>();

            this.CutBeam = null;

            this.SourcePart = null;

            this.FarCuts = new List<BooleanPart>();

            this.NearCuts = new List<BooleanPart>();

            // Only the exact, case-sensitive value "profile" marks a tapered segment.
            this.IsTapered = kozijnNode.Attributes["KOZIJNTYPE"].Value == "profile";

            this.m_BaseMarkName = kozijnNode.Attributes["BASEMARK"].Value;

            this.m_HeightMM = 0;

            this.m_LengthMM = 0;

            double defDist = 0;

            // NumberStyles.Number with the invariant culture accepts a sign, '.' decimals and ','
            // group separators, so "1,250.5" reads as 1250.5. An exponent such as "1e3" fails and
            // leaves 0.
            double.TryParse(kozijnNode.Attributes["LENGHT"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out this.m_LengthMM);

            double.TryParse(kozijnNode.Attributes["DEPTH"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out defDist);

            this.Thickness = defDist;

            // HEIGHT is read only for the profile type. Other segments keep m_HeightMM at 0, so
            // their second work plane shares the first plane's origin.
            if (this.IsTapered)
            {
                double.TryParse(kozijnNode.Attributes["HEIGHT"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out this.m_HeightMM);
            }

            // Children are handled in document order. A repeated STARTPOINT or ENDPOINT overwrites
            // the earlier one, and a repeated PANELLEN appends more rows and sorts them all again.
            foreach (XmlNode childNode in kozijnNode.FirstChild.ChildNodes)
            {
                if (childNode.Name == "OBJECTGUID")
                {
                    this.Mark = childNode.InnerText;
                }
                else if (childNode.Name == "STARTPOINT")
                {
                    double X = 0;

                    double Y = 0;

                    double Z = 0;

                    double.TryParse(childNode.Attributes["X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out X);
                    double.TryParse(childNode.Attributes["Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Y);
                    double.TryParse(childNode.Attributes["Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Z);

                    this.StartPoint = new Point(X, Y, Z);

                    this.m_DistanceToEdge = 0;

                    double.TryParse(childNode.Attributes["DISTANCETOEDGE"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out this.m_DistanceToEdge);
                }
                else if (childNode.Name == "ENDPOINT")
                {
                    double X = 0;

                    double Y = 0;

                    double Z = 0;

                    double.TryParse(childNode.Attributes["X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out X);
                    double.TryParse(childNode.Attributes["Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Y);
                    double.TryParse(childNode.Attributes["Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Z);

                    this.EndPoint = new Point(X, Y, Z);

                    this.m_EndHeightMM = 0;

                    double.TryParse(childNode.Attributes["HEIGHT"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out this.m_EndHeightMM);
                }
                else if (childNode.Name == "PANELLEN")
                {
                    // Rows come from the children of PANELLEN's last child, not from PANELLEN
                    // itself.
                    foreach (XmlNode childOfChildNode in childNode.LastChild.ChildNodes)
                    {
                        this.m_Panels.Add(new PanelRow(childOfChildNode));
                    }

                    // Uses PanelRow.CompareTo, which orders rows ascending by Top.
                    this.m_Panels.Sort();
                }
            }
        }

        #endregion

        #region Properties

        public List<BooleanPart> NearCuts
        {
            get
            {
                return this.m_NearCuts;
            }
            private set
            {
                this.m_NearCuts = value;
            }
        }

        public List<BooleanPart> FarCuts
        {
            get
            {
                return this.m_FarCuts;
            }
            private set
            {
                this.m_FarCuts = value;
            }
        }

        public Point EndPoint
        {
            get
            {
                return this.m_EndPoint;
            }
            private set
            {
                this.m_EndPoint = value;
            }
        }

        public bool IsTapered
        {
            get
            {
                return this.m_IsTapered;
            }
            private set
            {
                this.m_IsTapered = value;
            }
        }

        public bool IsAlongX
        {
            get
            {
                return this.m_IsAlongX;
            }
            private set
            {
                this.m_IsAlongX = value;
            }
        }

        public string Mark
        {
            get
            {
                return this.m_Mark;
            }
            private set
            {
                this.m_Mark = value;
            }
        }

        public string PartName
        {
            get
            {
                return this.m_PartName;
            }
            set
            {
                this.m_PartName = value;
            }
        }

        /// <summary>
        /// Public and set from outside the parse; null makes CreatePanelPlate take its values from
        /// PipeProperty and PartName. ReportResults resets it to null.
        /// </summary>
        public Part SourcePart
        {
            get
            {
                return m_SourcePart;
            }
            set
            {
                m_SourcePart = value;
            }
        }

        public Point StartPoint
        {
            get
            {
                return this.m_StartPoint;
            }
            private set
            {
                this.m_StartPoint = value;
            }
        }

        public Beam CutBeam
        {
            get
            {
                return this.m_CutBeam;
            }
            set
            {
                this.m_CutBeam = value;
            }
        }

        public double Thickness
        {
            get
            {
                return this.m_Thickness;
            }
            private set
            {
                this.m_Thickness = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Unit direction of the segment with every component made non-negative, so opposite
        /// directions give the same result. For example, a direction of (-3, 4, 0) normalizes to
        /// (-0.6, 0.8, 0) and is returned as (0.6, 0.8, 0).
        /// </summary>
        public Vector GetAbsoluteNormal()
        {
            Vector dirVector = pelnovel.Geo.GetVectorLineSegment(this.StartPoint, this.EndPoint).GetNormal();

            dirVector.X = Math.Abs(dirVector.X);

            dirVector.Y = Math.Abs(dirVector.Y);

            dirVector.Z = Math.Abs(dirVector.Z);

            return dirVector;
        }

        /// <summary>
        /// Creates one beam per row inside two nested work planes and leaves CutBeam, NearCuts and
        /// FarCuts describing the result. Both cut lists are replaced first, so a second call
        /// starts from empty lists instead of adding to the old ones. The two Begin calls are
        /// paired with the two End calls after the row loop.
        /// </summary>
        public void BuildParts(Assembly ParentAssembly1, AssemblyMode CopyPartsBy, int ClassOffset,
                    string NameOfUDA, PartSpec PipeProperty, bool IsCassette, bool SkipBackCovers)
        {
            FarCuts = new List<BooleanPart>();

            NearCuts = new List<BooleanPart>();

            pelnovel.SetPlane sp = new pelnovel.SetPlane(new Model());

            // InOutVector is OrientationVector turned a quarter turn in XY, (x, y, z) to (-y, x,
            // z): for (1000, 0, 0) it is (0, 1000, 0).
            Vector OrientationVector = pelnovel.Geo.GetVectorLineSegment(this.EndPoint, this.StartPoint);

            Vector InOutVector = new Vector(-OrientationVector.Y, OrientationVector.X, OrientationVector.Z);

            bool reverseFace = false;

            // A segment counts as along X when its X extent is larger: (1000, 10, 0) gives true,
            // while (10, 1000, 0) and an exact diagonal give false.
            this.IsAlongX = pelnovel.Compare.LT(Math.Abs(OrientationVector.Y), Math.Abs(OrientationVector.X));

            // Any negative X or Y component flips the in-out side and marks the face as reversed.
            // CreatePanelPlate receives that as DivLineAtBack, and the second plane's origin moves
            // to -m_HeightMM. For (-1000, 0, 0), InOutVector (0, -1000, 0) becomes (0, 1000, 0).
            if (pelnovel.Compare.LT(OrientationVector.X, 0) || pelnovel.Compare.LT(OrientationVector.Y, 0))
            {
                InOutVector.X = -InOutVector.X;

                InOutVector.Y = -InOutVector.Y;

                reverseFace = true;
            }

            sp.Begin(this.StartPoint, OrientationVector, InOutVector);

            // The second plane uses the first plane's Z direction as its X axis and keeps Y. Its
            // origin is shifted by m_HeightMM along the first plane's Z, negated for a reversed
            // face.
            sp.Begin(new Point(0, 0, reverseFace ? -this.m_HeightMM : this.m_HeightMM), new Vector(0, 0, 1), new Vector(0, 1, 0));

            // Cleared before the loop, so the first row built here becomes CutBeam through
            // SetBooleanAsInfo and every later row is joined to it.
            this.CutBeam = null;

            // Rows are built in ascending Top order. That order decides which row becomes CutBeam
            // and may take the main part, and which rows get restHeight and endHeight.
            foreach (PanelRow p in this.m_Panels)
            {
                this.CreatePanelPlate(p, reverseFace, ParentAssembly1, CopyPartsBy,
                   ClassOffset, NameOfUDA, PipeProperty, IsCassette, SkipBackCovers);
            }

            sp.End();

            sp.End();
        }

        /// <summary>
        /// Returns one flag per polygon edge, where edge i runs from point i to point i+1 and the
        /// last edge closes back to point 0. The flag is 1 when both ends lie within
        /// MarginBetweenPointsMM of a side through lineSegment 0-1, 1-2, 2-3 or 3-0, and 0
        /// otherwise. lineSegment needs four points. With Bounds (0,0), (0,50), (100,50), (100,0)
        /// and a region (0,0), (0,10), (20,0), the flags are 1 (side 0-1), 0 and 1 (side 3-0).
        /// </summary>
        private static List<double> GetProfilPannelFlags(List<Point> lineSegment, List<Point> PolyPoints)
        {
            List<double> retVal = new List<double>();

            for (int i = 0; i < PolyPoints.Count; ++i)
            {
                int nextIndex = (i + 1) % PolyPoints.Count;

                double firstDist;

                double nextDist;

                if (pelnovel.Compare.LE(firstDist = pelnovel.Geo.GetDistancePointFromLine(PolyPoints[i], lineSegment[0], lineSegment[1]), MarginBetweenPointsMM) &&
                    pelnovel.Compare.LE(nextDist = pelnovel.Geo.GetDistancePointFromLine(PolyPoints[nextIndex], lineSegment[0], lineSegment[1]), MarginBetweenPointsMM))
                {
                    retVal.Add(1);

                    continue;
                }
                else if (pelnovel.Compare.LE(pelnovel.Geo.GetDistancePointFromLine(PolyPoints[i], lineSegment[1], lineSegment[2]), MarginBetweenPointsMM) &&
                        pelnovel.Compare.LE(nextDist = pelnovel.Geo.GetDistancePointFromLine(PolyPoints[nextIndex], lineSegment[1], lineSegment[2]), MarginBetweenPointsMM))
                {
                    retVal.Add(1);

                    continue;
                }
                else if (pelnovel.Compare.LE(pelnovel.Geo.GetDistancePointFromLine(PolyPoints[i], lineSegment[2], lineSegment[3]), MarginBetweenPointsMM) &&
                        pelnovel.Compare.LE(nextDist = pelnovel.Geo.GetDistancePointFromLine(PolyPoints[nextIndex], lineSegment[2], lineSegment[3]), MarginBetweenPointsMM))
                {
                    retVal.Add(1);

                    continue;
                }
                else if (pelnovel.Compare.LE(pelnovel.Geo.GetDistancePointFromLine(PolyPoints[i], lineSegment[3], lineSegment[0]), MarginBetweenPointsMM) &&
                        pelnovel.Compare.LE(nextDist = pelnovel.Geo.GetDistancePointFromLine(PolyPoints[nextIndex], lineSegment[3], lineSegment[0]), MarginBetweenPointsMM))
                {
                    retVal.Add(1);

                    continue;
                }
                else
                {
                    retVal.Add(0);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the cutter for a chamfered corner, where P2 is that corner and P1 and P3 are its
        /// neighbours. Lines parallel to sides P2-P1 and P2-P3 are offset by ChamferSize with
        /// opposite signs, and their intersection ls.Point1 anchors an arc chamfer. P1 and P3 are
        /// replaced by its projections onto the two sides. If that four-point plate will not
        /// insert, one five-point retry is made.
        /// </summary>
        private void CreateBackCoverPlateContour(Beam BeamPart, ContourPlate CP, PanelVertex panelCorner1, PanelVertex panelCorner2, PanelVertex panelCorner3)
        {
            Point P1 = new Point(panelCorner1);

            Point P2 = new Point(panelCorner2);

            Point P3 = new Point(panelCorner3);

            Point irV1 = new Point();

            Point irV2 = new Point();

            Point irW1 = new Point();

            Point irW2 = new Point();

            {
                Point V2 = P1;

                Point V1 = P2;

                double routeLength = -panelCorner2.ChamferSize;

                pelnovel.Geo.PointParallel(ref irV1, ref irV2, V2, V1, routeLength);
            }

            {
                Point W2 = P3;

                Point W1 = P2;

                double routeLength = +panelCorner2.ChamferSize;

                pelnovel.Geo.PointParallel(ref irW1, ref irW2, W2, W1, routeLength);
            }

            {
                LineSegment ls = Intersection.LineToLine(new Line(irV1, irV2), new Line(irW1, irW2));

                P1 = Projection.PointToLine(ls.Point1, new Line(P2, P1));

                P3 = Projection.PointToLine(ls.Point1, new Line(P2, P3));

                P2 = pelnovel.Geo.MovePointOnLine(P2, ls.Point1, -1);

                CP.Contour.AddContourPoint(new ContourPoint(P1, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.AddContourPoint(new ContourPoint(P2, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.AddContourPoint(new ContourPoint(P3, new Tekla.Structures.Model.Chamfer()));

                // The arc chamfer sits on the last contour point, the intersection, with
                // ChamferSize as its first dimension.
                CP.Contour.AddContourPoint(new ContourPoint(ls.Point1, new Tekla.Structures.Model.Chamfer(panelCorner2.ChamferSize, 0, Tekla.Structures.Model.Chamfer.ChamferTypeEnum.CHAMFER_ARC)));

                // ValidateCC inserts the plate, cuts the beam with it and deletes it. True means
                // this corner is finished.
                if (ValidateCC(CP, BeamPart))
                {
                    return;
                }

                {
                    // Fallback: two points ChamferSize + 5 from the intersection, one toward P1
                    // and one toward P3, take the place of P2. For a ChamferSize of 20, they lie
                    // 25 away.
                    Point temp1 = pelnovel.Geo.MovePointOnLine(ls.Point1, P1, panelCorner2.ChamferSize + 5);

                    Point temp2 = pelnovel.Geo.MovePointOnLine(ls.Point1, P3, panelCorner2.ChamferSize + 5);

                    // The failed contour is cleared, so P1, temp1 and temp2, then P3 and the arc
                    // point added below, form the five-point second attempt.
                    CP.Contour.ContourPoints.Clear();

                    CP.Contour.AddContourPoint(new ContourPoint(P1, new Tekla.Structures.Model.Chamfer()));

                    CP.Contour.AddContourPoint(new ContourPoint(temp1, new Tekla.Structures.Model.Chamfer()));

                    CP.Contour.AddContourPoint(new ContourPoint(temp2, new Tekla.Structures.Model.Chamfer()));
                }

                CP.Contour.AddContourPoint(new ContourPoint(P3, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.AddContourPoint(new ContourPoint(ls.Point1, new Tekla.Structures.Model.Chamfer(panelCorner2.ChamferSize, 0, Tekla.Structures.Model.Chamfer.ChamferTypeEnum.CHAMFER_ARC)));
            }

            // The result of the second attempt is not checked; a failed insert leaves this corner
            // uncut.
            ValidateCC(CP, BeamPart);
        }

        /// <summary>
        /// Builds a triangular cover for a notched corner. Its legs run NotchSize along each
        /// adjacent side from the corner vertex. The notch size is taken from the corner itself,
        /// panelCorner2.
        /// </summary>
        private void CreateCornerCoverPlateContour(Beam BeamPart, ContourPlate CP, PanelVertex panelCorner1, PanelVertex panelCorner2, PanelVertex panelCorner3)
        {
            Point P1 = pelnovel.Geo.MovePointOnLine(panelCorner2, panelCorner1, panelCorner2.NotchSize);

            Point W2 = new Point(panelCorner2);

            Point W1 = pelnovel.Geo.MovePointOnLine(panelCorner2, panelCorner3, panelCorner2.NotchSize);

            {
                // P1 and W1 are shifted by -0.5 along the line joining them, and the second call
                // uses the P1 already shifted by the first.
                P1 = pelnovel.Geo.MovePointOnLine(P1, W1, -0.5);

                W1 = pelnovel.Geo.MovePointOnLine(W1, P1, -0.5);

                CP.Contour.AddContourPoint(new ContourPoint(P1, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.AddContourPoint(new ContourPoint(W2, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.AddContourPoint(new ContourPoint(W1, new Tekla.Structures.Model.Chamfer()));
            }

            // A successful insert has already cut the beam, so the triangle needs nothing more.
            if (ValidateCC(CP, BeamPart))
            {
                return;
            }

            {
                // Fallback: the corner point W2, at contour index 1, is replaced by points from
                // PointParallel offsets of 2 and -2 along the legs P1-W2 and W1-W2. This turns the
                // triangle into a four-point contour that is tried once more.
                Point irV1 = new Point();

                Point irV2 = new Point();

                Point irW1 = new Point();

                Point irW2 = new Point();

                pelnovel.Geo.PointParallel(ref irV1, ref irV2, P1, W2, 2);

                pelnovel.Geo.PointParallel(ref irW1, ref irW2, W1, W2, -2);

                CP.Contour.ContourPoints.RemoveAt(1);

                CP.Contour.ContourPoints.Insert(1, new ContourPoint(irV1, new Tekla.Structures.Model.Chamfer()));

                CP.Contour.ContourPoints.Insert(2, new ContourPoint(irW1, new Tekla.Structures.Model.Chamfer()));
            }

            // As with the back cover, the retry's result is not checked.
            ValidateCC(CP, BeamPart);
        }

        /// <summary>
        /// Visits every vertex of the row and, for each one with a cut, prepares a temporary
        /// contour plate in the same depth band as the outline cuts of CreatePiceAndCrown. It then
        /// passes the plate, the vertex and both neighbours to the notch or chamfer builder. A
        /// notch takes precedence over a chamfer on the same vertex, and chamfer corners are
        /// skipped entirely when SkipBackCovers is set.
        /// </summary>
        private void CreateCoverPlates(Beam PipePart, PanelRow panel, double restHeight, double endHeight, bool SkipBackCovers)
        {
            // The plate thickness covers the row height, both extra lengths and 1: Top 2400,
            // Bottom 300, restHeight 20 and endHeight 0 give 2100 + 20 + 0 + 1 = "2121".
            string _lengthParam = (panel.Height + restHeight + endHeight + 1).ToString(CultureInfo.InvariantCulture.NumberFormat);

            for (int i = 0; i < panel.Vertices.Count; ++i)
            {
                // Neighbours wrap around: with four vertices, i = 0 uses 3 and 1, and i = 3 uses 2
                // and 0.
                int nextIndex = (i + 1) % panel.Vertices.Count;

                int prevIndex = i - 1;

                if (prevIndex < 0)
                {
                    prevIndex += panel.Vertices.Count;
                }

                if (!panel.Vertices[i].HasCut)
                {
                    continue;
                }

                ContourPlate CP = new ContourPlate();

                CP.Class = "5";

                CP.Profile.ProfileString = _lengthParam;

                CP.Position.Depth = Position.DepthEnum.BEHIND;

                // With Top 2400 and restHeight 20, the offset is 2379.5.
                CP.Position.DepthOffset = panel.Top - restHeight - 0.5;

                CP.Position.Plane = Position.PlaneEnum.MIDDLE;

                if (panel.Vertices[i].NotchSize != 0)
                {
                    this.CreateCornerCoverPlateContour(PipePart, CP, panel.Vertices[prevIndex], panel.Vertices[i], panel.Vertices[nextIndex]);

                    continue;
                }

                if (panel.Vertices[i].ChamferSize == 0)
                {
                    continue;
                }

                if (!SkipBackCovers)
                {
                    this.CreateBackCoverPlateContour(PipePart, CP, panel.Vertices[prevIndex], panel.Vertices[i], panel.Vertices[nextIndex]);
                }
            }
        }

        /// <summary>
        /// Creates and inserts one beam for a row, places it in the segment's local plane, attaches
        /// it to an assembly and cuts it to the row outline. Finally it either makes the beam the
        /// segment's CutBeam or joins it to the existing one. Numbering, class, material and name
        /// come from SourcePart when it is set, and from PipeProperty and PartName otherwise. The
        /// profile is the row's bounding box, Y extent first and X extent second.
        /// </summary>
        private void CreatePanelPlate(PanelRow panel, bool DivLineAtBack, Assembly carcaseAssembly,
            AssemblyMode CopyPartsBy, int ClassOffset, string NameOfUDA,
            PartSpec PipeProperty, bool IsCassette, bool SkipBackCovers)
        {
            Beam b = new Beam();

            // restHeight applies only to the first sorted row and endHeight only to the last, so a
            // single-row segment gets both. The test compares references against the row objects
            // held in m_Panels.
            double restHeight = (panel == this.m_Panels[0]) ? this.m_DistanceToEdge : 0;

            double endHeight = (panel == this.m_Panels[this.m_Panels.Count - 1]) ? this.m_EndHeightMM : 0;

            if (this.SourcePart != null)
            {
                b.AssemblyNumber.Prefix = this.SourcePart.AssemblyNumber.Prefix;

                b.AssemblyNumber.StartNumber = this.SourcePart.AssemblyNumber.StartNumber;

                b.Class = this.SourcePart.Class;

                if (CopyPartsBy == AssemblyMode.Renumber)
                {
                    // With Renumber, the source class is shifted: class "3" with ClassOffset 10
                    // becomes "13". A class that is not an integer makes int.Parse throw
                    // FormatException.
                    b.Class = (int.Parse(this.SourcePart.Class) + ClassOffset).ToString();
                }

                b.Material.MaterialString = this.SourcePart.Material.MaterialString;

                b.Name = this.SourcePart.Name;

                b.PartNumber.Prefix = this.SourcePart.PartNumber.Prefix;

                b.PartNumber.StartNumber = this.SourcePart.PartNumber.StartNumber;
            }
            else
            {
                b.Class = PipeProperty.ClassNumber.ToString();
                b.Material.MaterialString = PipeProperty.Material;
                b.Name = this.PartName;
                b.PartNumber.Prefix = PipeProperty.NumberPrefix;
                b.PartNumber.StartNumber = PipeProperty.NumberStart;
            }

            b.Position.Rotation = Position.RotationEnum.FRONT;

            if (this.IsTapered)
            {
                b.Position.Depth = Position.DepthEnum.MIDDLE;

                // Half the row's X extent: Bounds X from 0 to 100 gives 50. The beam axis then
                // sits at -50 when the division line is at the back and at +50 otherwise, and the
                // two cases run in opposite directions.
                double DepCorrect = Math.Abs(panel.Bounds[0].X - panel.Bounds[2].X) / 2;

                if (DivLineAtBack)
                {
                    b.StartPoint = new Point(-DepCorrect, 0, -(panel.Top - restHeight));

                    b.EndPoint = new Point(-DepCorrect, 0, -(panel.Bottom + endHeight));

                    b.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    b.StartPoint = new Point(DepCorrect, 0, -(panel.Bottom + endHeight));

                    b.EndPoint = new Point(DepCorrect, 0, -(panel.Top - restHeight));

                    b.Position.Plane = Position.PlaneEnum.LEFT;
                }
            }
            else
            {
                // A cassette beam, used for crossing segments, runs on the local axis at X = 0 and
                // is placed only through Depth. Other non-tapered beams run along a bounding-box
                // corner: Bounds[2] (largest X and Y) at the back, or Bounds[0] (smallest X and Y)
                // at the front.
                if (IsCassette)
                {
                    b.StartPoint = new Point(0, 0, -(panel.Top - restHeight));

                    b.EndPoint = new Point(0, 0, -(panel.Bottom + endHeight));

                    b.Position.Depth = DivLineAtBack ? Position.DepthEnum.BEHIND : Position.DepthEnum.FRONT;

                    b.Position.Plane = Position.PlaneEnum.MIDDLE;
                }
                else if (DivLineAtBack)
                {
                    b.StartPoint = new Point(panel.Bounds[2].X, panel.Bounds[2].Y, -(panel.Top - restHeight));

                    b.EndPoint = new Point(panel.Bounds[2].X, panel.Bounds[2].Y, -(panel.Bottom + endHeight));

                    b.Position.Depth = Position.DepthEnum.BEHIND;

                    b.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    b.StartPoint = new Point(panel.Bounds[0].X, panel.Bounds[0].Y, -(panel.Top - restHeight));

                    b.EndPoint = new Point(panel.Bounds[0].X, panel.Bounds[0].Y, -(panel.Bottom + endHeight));

                    b.Position.Depth = Position.DepthEnum.FRONT;

                    b.Position.Plane = Position.PlaneEnum.LEFT;
                }
            }

            // For Bounds X 0..100 and Y 0..50, this gives "50X100". Invariant formatting keeps '.'
            // as the decimal separator.
            b.Profile.ProfileString = Math.Abs(panel.Bounds[0].Y - panel.Bounds[1].Y).ToString(CultureInfo.InvariantCulture.NumberFormat) +
                        "X" + Math.Abs(panel.Bounds[0].X - panel.Bounds[2].X).ToString(CultureInfo.InvariantCulture.NumberFormat);

            // SetUserProperty, the assembly calls and the cuts below act on the inserted beam.
            b.Insert();

            if (PipeProperty.UserComment != string.Empty)
            {
                b.SetUserProperty("FUNCTION", PipeProperty.UserComment);
            }

            // When an assembly is given, the beam is added to it. Otherwise the beam's own
            // assembly is used for the main-part step below. Reassigning this parameter does not
            // reach the caller, and BuildSegments instead takes the assembly from CutBeam.
            if (carcaseAssembly != null)
            {
                carcaseAssembly.Select();

                carcaseAssembly.Add(b);

                carcaseAssembly.Modify();
            }
            else
            {
                carcaseAssembly = b.GetAssembly();
            }

            if (this.SourcePart != null)
            {
                // Only the first row, while CutBeam is still null, may become the main part, and
                // only when SourcePart was itself the main part of its assembly, compared by GUID
                // string.
                if (this.CutBeam == null)
                {
                    if (this.SourcePart.GetAssembly().GetMainPart().Identifier.GUID.ToString() == this.SourcePart.Identifier.GUID.ToString())
                    {
                        carcaseAssembly.Select();

                        carcaseAssembly.SetMainPart(b);

                        carcaseAssembly.Modify();
                    }
                }

                if (CopyPartsBy == AssemblyMode.Separate)
                {
                    b.SetUserProperty(NameOfUDA, this.SourcePart.Identifier.GUID.ToString());
                }
            }

            // Outline cuts and cover cuts are applied to this beam before SetBooleanAsInfo may
            // reclass it and join it to CutBeam.
            this.CreatePiceAndCrown(b, panel, restHeight, endHeight, SkipBackCovers);

            this.SetBooleanAsInfo(b);
        }

        /// <summary>
        /// Keeps the first beam of a segment as CutBeam. Every later beam gets class "1", is
        /// modified, and becomes the operative part of a BOOLEAN_ADD whose father is CutBeam. The
        /// outcome depends on BuildParts clearing CutBeam before its rows.
        /// </summary>
        private void SetBooleanAsInfo(Beam PipePart)
        {
            Beam CurrentObject = this.CutBeam;

            if (CurrentObject != null)
            {
                PipePart.Class = "1";

                PipePart.Modify();

                BooleanPart b = new BooleanPart();

                b.Father = this.CutBeam;

                b.SetOperativePart(PipePart);

                b.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_ADD;

                b.Insert();
            }
            else
            {
                this.CutBeam = PipePart;
            }
        }

        /// <summary>
        /// Cuts the beam from its rectangular section down to the row's outline. ClipperLib
        /// subtracts the vertex polygon from the Bounds rectangle, and each remaining region
        /// becomes a temporary contour plate. ResizePolygon adjusts that plate using flags that
        /// mark the edges lying on the rectangle, and the plate is then inserted, used to cut the
        /// beam and deleted. Each BooleanPart goes to NearCuts when its region has a point with Y
        /// &gt; 0 and to FarCuts when it has one with Y &lt; 0, so a region spanning Y = 0 goes to
        /// both.
        /// </summary>
        private void CreatePiceAndCrown(Beam PipePart, PanelRow panel, double restHeight, double endHeight, bool SkipBackCovers)
        {
            Tekla.Structures.Model.Polygon polyPipe = pelnovel.Geo.ConvertPolygonFromListPoint(panel.Bounds);

            Tekla.Structures.Model.Polygon polySubstrac = new Tekla.Structures.Model.Polygon();

            foreach (PanelVertex p in panel.Vertices)
            {
                polySubstrac.Points.Add(p);
            }

            List<List<IntPoint>> resultPoints = new List<List<IntPoint>>();

            // ctDifference yields the subject minus the clip, so an outline identical to its
            // bounding box leaves no regions and no cuts.
            Clipper clp = new Clipper(0);

            clp.AddPolygons(GetClipperLibPolygon(polyPipe), PolyType.ptSubject);

            clp.AddPolygons(GetClipperLibPolygon(polySubstrac), PolyType.ptClip);

            bool resultExec = clp.Execute(ClipType.ctDifference, resultPoints);

            string _lengthParam = (panel.Height + restHeight + endHeight + 1).ToString(CultureInfo.InvariantCulture.NumberFormat);

            foreach (List<IntPoint> subPolygon in resultPoints)
            {
                ContourPlate CP = new ContourPlate();

                CP.Class = "5";

                CP.Profile.ProfileString = _lengthParam;

                CP.Position.Depth = Position.DepthEnum.BEHIND;

                CP.Position.DepthOffset = panel.Top - restHeight - 0.5;

                CP.Position.Plane = Position.PlaneEnum.MIDDLE;

                List<Point> polyPoints = new List<Point>();

                foreach (IntPoint p in subPolygon)
                {
                    polyPoints.Add(ConvertPoint(p));
                }

                // One flag per region edge, 1 for edges lying on a side of Bounds, handed to
                // ResizePolygon together with the points.
                var resDist = GetProfilPannelFlags(panel.Bounds, polyPoints);

                polyPoints = pelnovel.PolygonOperation.ResizePolygon(polyPoints, resDist);

                bool y_Minus = false;

                bool y_Plus = false;

                foreach (var currPoint in polyPoints)
                {
                    CP.Contour.ContourPoints.Add(new ContourPoint(currPoint, new Tekla.Structures.Model.Chamfer()));

                    if (pelnovel.Compare.GT(currPoint.Y, 0))
                    {
                        y_Plus = true;
                    }

                    if (pelnovel.Compare.LT(currPoint.Y, 0))
                    {
                        y_Minus = true;
                    }
                }

                // A region whose contour cannot be inserted is skipped, with no cut and no record.
                if (CP.Insert())
                {
                    BooleanPart bp = pelnovel.ModelTools.CutPartByExistingPart(PipePart, CP, BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);

                    if (y_Plus)
                    {
                        this.NearCuts.Add(bp);
                    }

                    if (y_Minus)
                    {
                        this.FarCuts.Add(bp);
                    }

                    // CutCrossings later reads these BooleanPart records back through Select and
                    // OperativePart.
                    CP.Delete();
                }
            }

            // Cover plates for notched and chamfered vertices come after the outline cuts.
            this.CreateCoverPlates(PipePart, panel, restHeight, endHeight, SkipBackCovers);
        }

        /// <summary>
        /// Inserts the candidate contour plate and, on success, uses it to cut BeamPart and then
        /// deletes it. The return value reports only whether the insert worked.
        /// </summary>
        private bool ValidateCC(ContourPlate CP, Beam BeamPart)
        {
            bool retVal = false;

            if (CP.Insert())
            {
                retVal = true;

                pelnovel.ModelTools.CutPartByExistingPart(BeamPart, CP, BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);

                CP.Delete();
            }

            return retVal;
        }

        #endregion
    }

    /// <summary>
    /// A four-corner plate read from a SUBSTRAAT element. Its Note picks, through GetRole, the
    /// PartSpec and name of a plate without a Host, and it is split into two user properties on
    /// every plate created.
    /// </summary>
    public class PanelOutline
    {
        #region Private fields

        /// <summary>
        /// Always four points: the constructor preallocates them, and parsing fills them by index.
        /// </summary>
        private List<Point> m_Corners;

        private bool m_IsMirrored;

        private string m_Code;

        private Part m_Host;

        private pelnovel.PolygonOperation.ComparePolygonTypeEnum m_CompareMode;

        private Tekla.Structures.Model.Polygon m_Outline;

        private string m_Note;

        private OutlineSide m_Side;

        #endregion

        #region Constructors

        /// <summary>
        /// Corners start as four points at the origin and are filled by child elements whose names
        /// carry a 1-based index after an underscore. Corners that are not present stay at (0, 0,
        /// 0). Side defaults to Both and changes only on an exact match with one of two lookup
        /// strings.
        /// </summary>
        public PanelOutline(XmlNode node)
        {
            this.CompareMode = pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL_OUTSIDE;

            this.Code = node.Attributes[StringTable.LookupString(29046)].Value;

            this.Side = OutlineSide.Both;

            this.m_Corners = new List<Point>(4);

            this.m_Corners.Add(new Point(0, 0, 0));

            this.m_Corners.Add(new Point(0, 0, 0));

            this.m_Corners.Add(new Point(0, 0, 0));

            this.m_Corners.Add(new Point(0, 0, 0));

            this.Note = string.Empty;

            string sideValue = node.FirstChild.Attributes[StringTable.LookupString(29052)].Value;

            if (sideValue == StringTable.LookupString(24938))
            {
                this.Side = OutlineSide.Closed;
            }
            else if (sideValue == StringTable.LookupString(24958))
            {
                this.Side = OutlineSide.Open;
            }

            // Only the exact value "profile" marks an outline as mirrored, and GenerateParts
            // creates no plate for a mirrored outline.
            this.IsMirrored = node.FirstChild.Attributes[StringTable.LookupString(28950)].Value == "profile";

            foreach (XmlNode child in node.FirstChild.FirstChild.ChildNodes)
            {
                if (child.Name.Contains(StringTable.LookupString(24832)))
                {
                    // The second underscore-separated part of the name is the 1-based corner
                    // number, so a second part of "3" fills m_Corners[2]. A number outside 1 to 4
                    // throws ArgumentOutOfRangeException, a non-numeric part throws
                    // FormatException, and a name with no second part throws
                    // IndexOutOfRangeException.
                    int index = int.Parse(child.Name.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries)[1]) - 1;

                    double X = 0;

                    double Y = 0;

                    double Z = 0;

                    double.TryParse(child.Attributes["CORNER_X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out X);
                    double.TryParse(child.Attributes["CORNER_Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Y);
                    double.TryParse(child.Attributes["CORNER_Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Z);

                    // The preallocated Point objects are updated in place rather than replaced.
                    this.m_Corners[index].X = X;

                    this.m_Corners[index].Y = Y;

                    this.m_Corners[index].Z = Z;
                }
                else if (child.Name == "PANELLEN")
                {
                    // Only the first matching child counts. The loop stops there whether or not
                    // that child holds the wanted attribute, and Note keeps its empty default when
                    // it does not.
                    foreach (XmlNode childOfChild in child.ChildNodes)
                    {
                        if (childOfChild.Name == StringTable.LookupString(29406))
                        {
                            foreach (XmlAttribute attribute in childOfChild.Attributes)
                            {
                                if (attribute.Name == StringTable.LookupString(29419))
                                {
                                    this.Note = attribute.Value;

                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }

            // Built once, after all corners are read, so it reflects the filled values.
            this.Outline = pelnovel.Geo.ConvertPolygonFromListPoint(this.m_Corners);
        }

        #endregion

        #region Properties

        public bool IsMirrored
        {
            get
            {
                return this.m_IsMirrored;
            }
            private set
            {
                this.m_IsMirrored = value;
            }
        }

        public string Code
        {
            get
            {
                return this.m_Code;
            }
            private set
            {
                this.m_Code = value;
            }
        }

        /// <summary>
        /// When set, CreatePlate copies the plate's properties from this part. ReportResults resets
        /// it to null.
        /// </summary>
        public Part Host
        {
            get
            {
                return this.m_Host;
            }
            set
            {
                this.m_Host = value;
            }
        }

        public pelnovel.PolygonOperation.ComparePolygonTypeEnum CompareMode
        {
            get
            {
                return this.m_CompareMode;
            }
            set
            {
                this.m_CompareMode = value;
            }
        }

        public Tekla.Structures.Model.Polygon Outline
        {
            get
            {
                return this.m_Outline;
            }
            private set
            {
                this.m_Outline = value;
            }
        }

        public string Note
        {
            get
            {
                return this.m_Note;
            }
            private set
            {
                this.m_Note = value;
            }
        }

        public OutlineSide Side
        {
            get
            {
                return this.m_Side;
            }
            private set
            {
                this.m_Side = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Draws the closed loop 0-1-2-3-0, passing the same lookup string for a corner on both
        /// edges that meet there.
        /// </summary>
        public void DrawOutline()
        {
            pelnovel.UI.DrawLine(this.m_Corners[0], this.m_Corners[1], StringTable.LookupString(24844), StringTable.LookupString(24850));

            pelnovel.UI.DrawLine(this.m_Corners[1], this.m_Corners[2], StringTable.LookupString(24850), StringTable.LookupString(24848));

            pelnovel.UI.DrawLine(this.m_Corners[2], this.m_Corners[3], StringTable.LookupString(24848), StringTable.LookupString(24854));

            pelnovel.UI.DrawLine(this.m_Corners[3], this.m_Corners[0], StringTable.LookupString(24854), StringTable.LookupString(24844));
        }

        /// <summary>
        /// Creates and inserts a plate over the four corners. It copies numbering, class, material,
        /// name, profile and position from Host when one is set, and otherwise takes them from the
        /// PartSpec chosen by GetRole. In both cases the Note is split into two user properties.
        /// The plate joins parentAssembly when one is given, and otherwise GenerateParts adopts the
        /// plate's own assembly.
        /// </summary>
        public ContourPlate CreatePlate(Assembly parentAssembly, AssemblyMode CopyPartsBy, int ClassOffset, string NameOfUDA,
            PartSpec edgeProperty, PartSpec defaultProperty, PartSpec otherProperty)
        {
            ContourPlate CP = new ContourPlate();

            foreach (Point p in this.m_Corners)
            {
                CP.Contour.ContourPoints.Add(new ContourPoint(p, new Tekla.Structures.Model.Chamfer()));
            }

            if (this.Host != null)
            {
                CP.AssemblyNumber.Prefix = this.Host.AssemblyNumber.Prefix;

                CP.AssemblyNumber.StartNumber = this.Host.AssemblyNumber.StartNumber;

                CP.Class = this.Host.Class;

                if (CopyPartsBy == AssemblyMode.Renumber)
                {
                    // This is the same class shift as for beams: "4" with offset 2 gives "6".
                    CP.Class = (int.Parse(this.Host.Class) + ClassOffset).ToString();
                }

                CP.Material.MaterialString = this.Host.Material.MaterialString;

                CP.Name = this.Host.Name;

                CP.PartNumber.Prefix = this.Host.PartNumber.Prefix;

                CP.PartNumber.StartNumber = this.Host.PartNumber.StartNumber;

                CP.Profile.ProfileString = this.Host.Profile.ProfileString;

                CP.Position = this.Host.Position;

                CP.Insert();

                if (CopyPartsBy == AssemblyMode.Separate)
                {
                    CP.SetUserProperty(NameOfUDA, this.Host.Identifier.GUID.ToString());
                }
            }
            else
            {
                PlateRole role = this.GetRole();

                PartSpec property = otherProperty;

                CP.Name = StringTable.LookupString(30692);

                // Edge and Default roles pick their own PartSpec and name. Front and Rear both
                // fall through to otherProperty and the 30692 name.
                if (role == PlateRole.Edge)
                {
                    property = edgeProperty;

                    CP.Name = StringTable.LookupString(30680);
                }
                else if (role == PlateRole.Default)
                {
                    property = defaultProperty;

                    CP.Name = StringTable.LookupString(30689);
                }

                CP.Class = property.ClassNumber.ToString();

                CP.Material.MaterialString = property.Material;

                CP.PartNumber.Prefix = property.NumberPrefix;

                CP.PartNumber.StartNumber = property.NumberStart;

                // The profile is the thickness alone, so 12.5 becomes "12.5". PartSpec has already
                // raised any value below 1 to 1.
                CP.Profile.ProfileString = property.PlateThickness.ToString(CultureInfo.InvariantCulture.NumberFormat);

                CP.Position.Depth = Position.DepthEnum.FRONT;

                CP.Insert();

                if (property.UserComment != string.Empty)
                {
                    CP.SetUserProperty("FUNCTION", property.UserComment);
                }
            }

            // code is the Note up to its first space: for the Note "K12 left side" it is "K12",
            // and a Note without spaces is used whole. The second property gets the Note with
            // every occurrence of code followed by the 24909 lookup string removed.
            string code = this.Note.Split(new char[] { ' ' })[0];

            CP.SetUserProperty(StringTable.LookupString(24976), code);

            CP.SetUserProperty(StringTable.LookupString(24989), this.Note.Replace(code + StringTable.LookupString(24909), string.Empty));

            if (parentAssembly != null)
            {
                parentAssembly.Select();

                parentAssembly.Add(CP);

                parentAssembly.Modify();
            }

            return CP;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Upper-cases Note with the current culture and tests it for whole equality against lookup
        /// strings, so only lookup strings that are themselves upper case can match. Groups are
        /// tried in the order front, default, edge, and the first hit decides. A Note that matches
        /// none gives Rear.
        /// </summary>
        private PlateRole GetRole()
        {
            PlateRole role = PlateRole.Rear;

            string note = this.Note.ToUpper();

            int[] frontKeys = new int[] { 24852, 24860 };

            int[] defaultKeys = new int[] { 24868, 24885, 25287, 25303, 25312, 25329, 25219, 25235 };

            int[] edgeKeys = new int[]
            {
                25244, 25261, 25279, 25171, 25184, 25193, 25207, 25213,
                25100, 25116, 25132, 25148, 25559, 25579, 25588, 25478,
                25498, 25519, 25520, 25534, 25412, 25435, 25451, 25467,
                25355, 25374
            };

            foreach (int key in frontKeys)
            {
                if (note == StringTable.LookupString(key))
                {
                    return PlateRole.Front;
                }
            }

            foreach (int key in defaultKeys)
            {
                if (note == StringTable.LookupString(key))
                {
                    return PlateRole.Default;
                }
            }

            foreach (int key in edgeKeys)
            {
                if (note == StringTable.LookupString(key))
                {
                    return PlateRole.Edge;
                }
            }

            return role;
        }

        #endregion

        /// <summary>
        /// Default is 0, so default(PlateRole) reads as Default, while GetRole falls back to Rear.
        /// </summary>
        public enum PlateRole
        {
            Default = 0,

            Front = 1,

            Rear = 2,

            Edge = 3
        }

        public enum OutlineSide
        {
            Closed = 0,

            Open = 1,

            Both = 2
        }
    }

    /// <summary>
    /// Numbering, material, class, user comment and plate thickness for parts built without a
    /// source part or host. All setters are private, and the constructor clamps class and thickness
    /// into usable ranges.
    /// </summary>
    public class PartSpec
    {
        #region Private fields

        private int m_ClassNumber;

        private string m_UserComment;

        private string m_Material;

        private string m_NumberPrefix;

        private int m_NumberStart;

        private double m_PlateThickness;

        #endregion

        #region Constructors

        public PartSpec(string prefix, int startNumber, string material, int plateClass, string functionExpression, double plateThickness, bool setMinValue)
        {
            NumberPrefix = prefix;

            NumberStart = startNumber;

            Material = material;

            ClassNumber = plateClass;

            UserComment = functionExpression;

            PlateThickness = plateThickness;

            // A class below 1 becomes 9 when setMinValue is set and 1 otherwise: plateClass 0 with
            // setMinValue true gives 9, and -3 with false gives 1. A thickness below 1 by
            // Compare.LT becomes 1, so 0.5 turns into 1.
            if (ClassNumber < 1)
            {
                if (setMinValue)
                {
                    ClassNumber = 9;
                }
                else
                {
                    ClassNumber = 1;
                }
            }

            if (pelnovel.Compare.LT(PlateThickness, 1))
            {
                PlateThickness = 1;
            }
        }

        #endregion

        #region Properties

        public int ClassNumber
        {
            get
            {
                return this.m_ClassNumber;
            }
            private set
            {
                this.m_ClassNumber = value;
            }
        }

        public string UserComment
        {
            get
            {
                return this.m_UserComment;
            }
            private set
            {
                this.m_UserComment = value;
            }
        }

        public string Material
        {
            get
            {
                return this.m_Material;
            }
            private set
            {
                this.m_Material = value;
            }
        }

        public string NumberPrefix
        {
            get
            {
                return this.m_NumberPrefix;
            }
            private set
            {
                this.m_NumberPrefix = value;
            }
        }

        public int NumberStart
        {
            get
            {
                return this.m_NumberStart;
            }
            private set
            {
                this.m_NumberStart = value;
            }
        }

        public double PlateThickness
        {
            get
            {
                return this.m_PlateThickness;
            }
            private set
            {
                this.m_PlateThickness = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// A Point read from CORNER_X, CORNER_Y and CORNER_Z that carries two integer sizes:
    /// ChamferSize from DIVX and NotchSize from DIVZ. HasCut is true when either size is non-zero.
    /// </summary>
    public class PanelVertex : Point
    {
        #region Private fields

        private int m_ChamferSize;

        private int m_NotchSize;

        #endregion
        
        #region Constructors

        public PanelVertex(XmlNode node)
        {
            double corner_X = 0;

            double corner_Y = 0;

            double corner_Z = 0;

            int divX = 0;

            int divZ = 0;

            double.TryParse(node.Attributes["CORNER_X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out corner_X);

            double.TryParse(node.Attributes["CORNER_Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out corner_Y);

            double.TryParse(node.Attributes["CORNER_Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out corner_Z);

            // int.TryParse uses the current culture and integer style, so a value such as "12.5"
            // fails and gives 0. A vertex with both sizes at 0 has HasCut false and gets no cover
            // plate.
            int.TryParse(node.Attributes["DIVX"].Value, out divX);

            int.TryParse(node.Attributes["DIVZ"].Value, out divZ);

            this.X = corner_X;

            this.Y = corner_Y;

            this.Z = corner_Z;

            this.ChamferSize = divX;

            this.NotchSize = divZ;
        }

        #endregion

        #region Properties

        public bool HasCut
        {
            get
            {
                return this.NotchSize != 0 || this.ChamferSize != 0;
            }
        }


        public int ChamferSize
        {
            get
            {
                return this.m_ChamferSize;
            }
            private set
            {
                this.m_ChamferSize = value;
            }
        }

        public int NotchSize
        {
            get
            {
                return this.m_NotchSize;
            }
            private set
            {
                this.m_NotchSize = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Origin is read from CORNER_X/Y/Z, and Direction holds DIMENSION_X/Y/Z. GenerateParts uses
    /// Origin as the work-plane origin.
    /// </summary>
    public class PanelPlacement
    {
        #region Private fields

        private Point m_Origin;

        private Vector m_Direction;

        #endregion

        #region Constructors

        /// <summary>
        /// ": this()" first creates the Point and Vector objects that are then filled in place;
        /// without it, Origin and Direction would be null here.
        /// </summary>
        public PanelPlacement(XmlNode node): this()
        {
            double X = 0;

            double Y = 0;

            double Z = 0;

            double.TryParse(node.Attributes["CORNER_X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out X);
            double.TryParse(node.Attributes["CORNER_Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Y);
            double.TryParse(node.Attributes["CORNER_Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Z);

            this.Origin.X = X;

            this.Origin.Y = Y;

            this.Origin.Z = Z;

            X = 0;

            Y = 0;

            Z = 0;

            double.TryParse(node.Attributes["DIMENSION_X"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out X);
            double.TryParse(node.Attributes["DIMENSION_Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Y);
            double.TryParse(node.Attributes["DIMENSION_Z"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Z);

            this.Direction.X = X;

            this.Direction.Y = Y;

            this.Direction.Z = Z;
        }

        /// <summary>
        /// Zero origin and zero direction. PanelGroup adds one of these when no placement is read,
        /// so Placements[0] always exists.
        /// </summary>
        public PanelPlacement()
        {
            this.Origin = new Point(0, 0, 0);

            this.Direction = new Vector(0, 0, 0);
        }

        #endregion

        #region Properties

        public Point Origin
        {
            get
            {
                return this.m_Origin;
            }
            private set
            {
                this.m_Origin = value;
            }
        }

        public Vector Direction
        {
            get
            {
                return this.m_Direction;
            }
            private set
            {
                this.m_Direction = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// One band of a segment: Top from HEIGHT, Bottom from DIMENSION_Y, and outline vertices from
    /// the children of its first child. Bounds is the axis-aligned box around those vertices in XY.
    /// </summary>
    public class PanelRow : IComparable<PanelRow>
    {
        #region Private fields

        private List<Point> m_Bounds;

        private double m_Bottom;

        private List<PanelVertex> m_Vertices;

        private double m_Top;

        #endregion

        #region Constructors

        public PanelRow(XmlNode node)
        {
            double Height = 0;

            // HEIGHT becomes Top and DIMENSION_Y becomes Bottom, and an unparsable value yields 0.
            bool HeightFormat = double.TryParse(node.Attributes["HEIGHT"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Height);

            this.Top = Height;

            Height = 0;

            double.TryParse(node.Attributes["DIMENSION_Y"].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Height);

            this.Bottom = Height;

            this.Vertices = new List<PanelVertex>();

            foreach (XmlNode child in node.FirstChild.ChildNodes)
            {
                this.Vertices.Add(new PanelVertex(child));
            }

            // Bounds has to exist before GetKorpusPolygon, which appends its four corners.
            this.Bounds = new List<Point>(4);

            this.GetKorpusPolygon();
        }

        #endregion

        #region Properties

        public List<Point> Bounds
        {
            get
            {
                return this.m_Bounds;
            }
            private set
            {
                this.m_Bounds = value;
            }
        }

        public double Bottom
        {
            get
            {
                return this.m_Bottom;
            }
            private set
            {
                this.m_Bottom = value;
            }
        }

        /// <summary>
        /// Absolute difference, so the order of Top and Bottom does not matter: Top 2400 and Bottom
        /// 300 give 2100.
        /// </summary>
        public double Height
        {
            get
            {
                return Math.Abs(Top - Bottom);
            }
        }

        public List<PanelVertex> Vertices
        {
            get
            {
                return this.m_Vertices;
            }
            private set
            {
                this.m_Vertices = value;
            }
        }

        public double Top
        {
            get
            {
                return this.m_Top;
            }
            private set
            {
                this.m_Top = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Orders rows ascending by Top. The difference is rounded by Convert.ToInt32, which rounds
        /// halves to even: Tops 1000.4 and 1000 compare as equal, and a difference of 2.5 gives 2.
        /// Rows that compare as equal have no fixed order, because List.Sort is not stable. A
        /// difference beyond the int range throws OverflowException.
        /// </summary>
        public int CompareTo(PanelRow other)
        {
            return Convert.ToInt32(Top - other.Top);
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Fills Bounds with the vertices' bounding box as [0] (minX, minY), [1] (minX, maxY), [2]
        /// (maxX, maxY), [3] (maxX, minY), starting from sentinel values that the first vertex
        /// replaces. Each chained assignment keeps the shared coordinate of two neighbouring
        /// corners equal. For example, vertices (0,0), (100,0), (100,50), (0,50) give (0,0),
        /// (0,50), (100,50), (100,0). With no vertices the sentinels remain, and Z stays 0 in every
        /// case.
        /// </summary>
        private void GetKorpusPolygon()
        {
            this.Bounds.Add(new Point(double.MaxValue, double.MaxValue, 0));

            this.Bounds.Add(new Point(double.MaxValue, double.MinValue, 0));

            this.Bounds.Add(new Point(double.MinValue, double.MinValue, 0));

            this.Bounds.Add(new Point(double.MinValue, double.MaxValue, 0));

            foreach (var currPoint in Vertices)
            {
                if (pelnovel.Compare.LT(currPoint.X, this.Bounds[0].X))
                {
                    this.Bounds[0].X = this.Bounds[1].X = currPoint.X;
                }

                if (pelnovel.Compare.GT(currPoint.X, this.Bounds[2].X))
                {
                    this.Bounds[2].X = this.Bounds[3].X = currPoint.X;
                }

                if (pelnovel.Compare.LT(currPoint.Y, this.Bounds[0].Y))
                {
                    this.Bounds[0].Y = this.Bounds[3].Y = currPoint.Y;
                }

                if (pelnovel.Compare.GT(currPoint.Y, this.Bounds[1].Y))
                {
                    this.Bounds[1].Y = this.Bounds[2].Y = currPoint.Y;
                }

            }
        }

        #endregion
    }

    /// <summary>
    /// One KOZIJN group holding its sorted segment lists, plate outlines and placements.
    /// GenerateParts turns them into model parts and reports each segment's outcome.
    /// </summary>
    public class PanelGroup
    {
        #region Private fields

        private List<PanelSegment> m_TaperedSegments;

        private List<PanelSegment> m_CrossingSegments;

        private List<PanelPlacement> m_Placements;

        private string m_GroupName;

        private List<PanelSegment> m_PlainSegments;

        private List<PanelOutline> m_PlateOutlines;

        #endregion

        #region Constructors

        /// <summary>
        /// Segments come from every child of a KOZIJN under a COMPONENTEN child, each tagged with
        /// that KOZIJN's GUID. SUBSTRAAT siblings become outlines, and the children of
        /// KOZIJNLIJSTEN become placements. Segments are gathered in a local list and reach the
        /// public lists only through SortSegments.
        /// </summary>
        public PanelGroup(XmlNode node)
        {
            this.GroupName = node.Attributes["TYPE"].Value;

            List<PanelSegment> segments = new List<PanelSegment>();

            this.PlateOutlines = new List<PanelOutline>();

            this.CrossingSegments = new List<PanelSegment>();

            this.PlainSegments = new List<PanelSegment>();

            this.TaperedSegments = new List<PanelSegment>();

            this.Placements = new List<PanelPlacement>();

            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "COMPONENTEN")
                {
                    foreach (XmlNode childNodeNested in childNode.ChildNodes)
                    {
                        if (childNodeNested.Name == "KOZIJN")
                        {
                            foreach (XmlNode segmentNode in childNodeNested.ChildNodes)
                            {
                                segments.Add(new PanelSegment(childNodeNested.Attributes["GUID"].Value, segmentNode));
                            }

                            continue;
                        }

                        if (childNodeNested.Name == "SUBSTRAAT")
                        {
                            this.PlateOutlines.Add(new PanelOutline(childNodeNested));
                        }
                    }

                    continue;
                }

                if (childNode.Name != "KOZIJNLIJSTEN")
                {
                    continue;
                }

                foreach (XmlNode placementNode in childNode.ChildNodes)
                {
                    this.Placements.Add(new PanelPlacement(placementNode));
                }
            }

            // Guarantees Placements[0], at the origin, when the file has no placements.
            if (this.Placements.Count == 0)
            {
                this.Placements.Add(new PanelPlacement());
            }

            this.SortSegments(segments);
        }

        #endregion

        #region Properties

        public List<PanelSegment> TaperedSegments
        {
            get
            {
                return this.m_TaperedSegments;
            }
            private set
            {
                this.m_TaperedSegments = value;
            }
        }

        public List<PanelSegment> CrossingSegments
        {
            get
            {
                return this.m_CrossingSegments;
            }
            private set
            {
                this.m_CrossingSegments = value;
            }
        }

        public List<PanelPlacement> Placements
        {
            get
            {
                return this.m_Placements;
            }
            private set
            {
                this.m_Placements = value;
            }
        }

        public string GroupName
        {
            get
            {
                return this.m_GroupName;
            }
            private set
            {
                this.m_GroupName = value;
            }
        }

        public List<PanelSegment> PlainSegments
        {
            get
            {
                return this.m_PlainSegments;
            }
            private set
            {
                this.m_PlainSegments = value;
            }
        }

        public List<PanelOutline> PlateOutlines
        {
            get
            {
                return this.m_PlateOutlines;
            }
            private set
            {
                this.m_PlateOutlines = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds all of the group's parts under one work plane and then reports. The plane origin
        /// is Placements[placementIndex].Origin when there are source parts, and the global origin
        /// for an empty list; placementIndex must be a valid index. Order matters: plain segments
        /// first, then CutCrossings, then crossing segments as cassettes, then tapered segments,
        /// then non-mirrored outline plates. The assembly is passed along so later parts join the
        /// first one created. A null sourceParts skips building and only reports.
        /// </summary>
        public void GenerateParts(List<Part> sourceParts, AssemblyMode CopyPartsBy, int ClassOffset, string NameOfUDA,
            PartSpec crossingProperty, PartSpec plainProperty, PartSpec taperedProperty,
            PartSpec edgePlateProperty, PartSpec defaultPlateProperty, PartSpec otherPlateProperty,
            bool SkipBackCovers, Vector xAxis, Vector yAxis, int placementIndex, ExportResultForm resultForm)
        {
            if (sourceParts != null)
            {
                pelnovel.SetPlane sp = new pelnovel.SetPlane(new Model());

                if (sourceParts.Count > 0)
                {
                    sp.Begin(this.Placements[placementIndex].Origin, new Vector(xAxis), new Vector(yAxis));
                }
                else
                {
                    sp.Begin(new Point(0, 0, 0), new Vector(xAxis), new Vector(yAxis));
                }

                Assembly assembly = null;

                List<ContourPlate> plates = new List<ContourPlate>();

                // Only Default mode reuses the first source part's assembly. Renumber and Separate
                // start with none and take the assembly of the first beam built.
                if (sourceParts.Count > 0 && CopyPartsBy == AssemblyMode.Default)
                {
                    assembly = sourceParts[0].GetAssembly();
                }

                List<PanelSegment> alongX = new List<PanelSegment>();

                List<PanelSegment> across = new List<PanelSegment>();

                // Starts at double.MaxValue, and BuildSegments lowers it to the smallest
                // StartPoint.X among across segments. It stays at MaxValue when there are no
                // across segments.
                double minX = double.MaxValue;

                assembly = BuildSegments(this.PlainSegments, assembly, CopyPartsBy, ClassOffset, NameOfUDA, StringTable.LookupString(30656), plainProperty, false, SkipBackCovers, alongX, across, ref minX);

                // Runs after the plain pass, whose CutBeam and cut lists it reads. The crossing
                // and tapered passes that follow pass null lists and leave minX unchanged.
                CutCrossings(alongX, across, minX);

                assembly = BuildSegments(this.CrossingSegments, assembly, CopyPartsBy, ClassOffset, NameOfUDA, StringTable.LookupString(30668), crossingProperty, true, SkipBackCovers, null, null, ref minX);

                assembly = BuildSegments(this.TaperedSegments, assembly, CopyPartsBy, ClassOffset, NameOfUDA, StringTable.LookupString(31627), taperedProperty, false, SkipBackCovers, null, null, ref minX);

                foreach (PanelOutline outline in this.PlateOutlines)
                {
                    if (!outline.IsMirrored)
                    {
                        plates.Add(outline.CreatePlate(assembly, CopyPartsBy, ClassOffset, NameOfUDA, edgePlateProperty, defaultPlateProperty, otherPlateProperty));

                        if (assembly == null && plates.Count > 0)
                        {
                            assembly = plates[0].GetAssembly();
                        }
                    }
                }

                sp.End();

                // Source parts are removed only in Default mode, after all new parts exist and the
                // plane is closed.
                DeleteSourceParts(sourceParts, CopyPartsBy);
            }

            this.ReportResults(resultForm);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reuses the outline cuts of across segments to cut every along-X segment: NearCuts for an
        /// across segment starting at minX, and FarCuts for any other. Each cut plate is read back
        /// and given the cutter's Thickness + 1 as its thickness, so 68 gives "69". It is centred
        /// in depth, moved to the cutter's StartPoint.Y, inserted again, used to cut the cutter's
        /// CutBeam and deleted. With n along-X and m across segments, there are n × m passes.
        /// </summary>
        private static void CutCrossings(List<PanelSegment> alongX, List<PanelSegment> across, double minX)
        {
            foreach (PanelSegment cutter in alongX)
            {
                foreach (PanelSegment segment in across)
                {
                    List<BooleanPart> cuts = new List<BooleanPart>();

                    if (pelnovel.Compare.EQ(segment.StartPoint.X, minX))
                    {
                        cuts = segment.NearCuts;
                    }
                    else
                    {
                        cuts = segment.FarCuts;
                    }

                    string _thicknessParam = (cutter.Thickness + 1).ToString(CultureInfo.InvariantCulture.NumberFormat);

                    foreach (BooleanPart bp in cuts)
                    {
                        // Select reloads the BooleanPart so OperativePart can be read as a
                        // ContourPlate. Any other part type makes CP null, and the next line then
                        // throws NullReferenceException.
                        bp.Select();

                        ContourPlate CP = bp.OperativePart as ContourPlate;

                        CP.Profile.ProfileString = _thicknessParam;

                        CP.Position.Depth = Position.DepthEnum.MIDDLE;

                        CP.Position.DepthOffset = 0;

                        // Contour points are changed in place through their Point base type. Only
                        // Y changes, so X and Z keep the region's shape.
                        foreach (object p in CP.Contour.ContourPoints)
                        {
                            ((Point)p).Y = cutter.StartPoint.Y;
                        }

                        CP.Class = "5";

                        CP.Insert();

                        pelnovel.ModelTools.CutPartByExistingPart(cutter.CutBeam, CP, BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);

                        CP.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes source parts only in Default mode. A part whose Delete throws is skipped, and
        /// the remaining parts are still tried.
        /// </summary>
        private static void DeleteSourceParts(List<Part> sourceParts, AssemblyMode CopyPartsBy)
        {
            if (CopyPartsBy == AssemblyMode.Default)
            {
                foreach (Part part in sourceParts)
                {
                    try
                    {
                        part.Delete();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds each segment with the given part name, spec and cassette flag. It returns the
        /// assembly, taken from the first segment that produced a CutBeam if none was passed in.
        /// When alongX is non-null, built segments are also sorted into alongX or across and minX
        /// is updated. Segments without a CutBeam are left out of both lists.
        /// </summary>
        private static Assembly BuildSegments(List<PanelSegment> segments, Assembly assembly, AssemblyMode CopyPartsBy, int ClassOffset,
            string NameOfUDA, string partName, PartSpec property, bool IsCassette, bool SkipBackCovers,
            List<PanelSegment> alongX, List<PanelSegment> across, ref double minX)
        {
            foreach (PanelSegment segment in segments)
            {
                segment.PartName = partName;

                segment.BuildParts(assembly, CopyPartsBy, ClassOffset, NameOfUDA, property, IsCassette, SkipBackCovers);

                if (assembly == null && segment.CutBeam != null)
                {
                    assembly = segment.CutBeam.GetAssembly();
                }

                if (alongX == null || segment.CutBeam == null)
                {
                    continue;
                }

                if (segment.IsAlongX)
                {
                    alongX.Add(segment);

                    // Select reloads the beam's current state from the model before CutCrossings
                    // uses it.
                    segment.CutBeam.Select();

                    continue;
                }

                across.Add(segment);

                segment.CutBeam.Select();

                // For across StartPoint.X values 500, 120 and 300, minX ends at 120, and only
                // segments starting at 120 later use their NearCuts.
                if (pelnovel.Compare.LT(segment.StartPoint.X, minX))
                {
                    minX = segment.StartPoint.X;
                }
            }

            return assembly;
        }

        /// <summary>
        /// The hull of all non-tapered end points is shrunk inward by the thickness of the first
        /// segment. Segments crossing the shrunk hull are crossing segments, and the others are
        /// plain. An empty list throws at segments[0]. If shrinking a non-empty hull gives no
        /// polygon, no segment is stored at all.
        /// </summary>
        private void SortSegments(List<PanelSegment> segments)
        {
            // ConvexHull works on this list through ref. The copies keep the segments' own point
            // objects out of it.
            List<Point> hullPoints = new List<Point>();

            foreach (PanelSegment segment in segments)
            {
                if (!segment.IsTapered)
                {
                    hullPoints.Add(new Point(segment.StartPoint));

                    hullPoints.Add(new Point(segment.EndPoint));
                }
            }

            pelnovel.Geo.ConvexHull(ref hullPoints, true);

            // Negated thickness: a first segment with Thickness 68 passes -68.
            List<Tekla.Structures.Model.Polygon> reduced = pelnovel.PolygonOperation.ReduseSizePolygon(hullPoints, -segments[0].Thickness);

            // If every segment is tapered, no point enters the hull list and the loop takes only
            // the tapered branch, so reduced[0] is never read.
            if (reduced.Count > 0 || hullPoints.Count == 0)
            {
                foreach (PanelSegment segment in segments)
                {
                    if (segment.IsTapered)
                    {
                        this.TaperedSegments.Add(segment);
                    }
                    else if (pelnovel.Geo.CutLineByPolygon2D(new LineSegment(segment.StartPoint, segment.EndPoint), reduced[0], true, false).Count > 0)
                    {
                        this.CrossingSegments.Add(segment);
                    }
                    else
                    {
                        this.PlainSegments.Add(segment);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one result per segment in plain, crossing, tapered order, Failed when the segment
        /// has no CutBeam and Success otherwise, tagged with GroupName and Mark. It then clears
        /// SourcePart and CutBeam on every segment and Host on every outline, so a later
        /// GenerateParts run holds no links to this run's parts. resultForm must be non-null.
        /// </summary>
        private void ReportResults(ExportResultForm resultForm)
        {
            foreach (PanelSegment segment in this.PlainSegments)
            {
                if (segment.CutBeam == null)
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Failed, this.GroupName, segment.Mark, string.Empty));
                }
                else
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Success, this.GroupName, segment.Mark, string.Empty));
                }

                segment.SourcePart = null;

                segment.CutBeam = null;
            }

            foreach (PanelSegment segment in this.CrossingSegments)
            {
                if (segment.CutBeam == null)
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Failed, this.GroupName, segment.Mark, string.Empty));
                }
                else
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Success, this.GroupName, segment.Mark, string.Empty));
                }

                segment.SourcePart = null;

                segment.CutBeam = null;
            }

            foreach (PanelSegment segment in this.TaperedSegments)
            {
                if (segment.CutBeam == null)
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Failed, this.GroupName, segment.Mark, string.Empty));
                }
                else
                {
                    resultForm.AddResult(new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Success, this.GroupName, segment.Mark, string.Empty));
                }

                segment.SourcePart = null;

                segment.CutBeam = null;
            }

            foreach (PanelOutline outline in this.PlateOutlines)
            {
                outline.Host = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Default reuses the first source part's assembly and deletes the source parts afterwards.
    /// Renumber adds ClassOffset to copied classes. Separate stores the source or host GUID in the
    /// user property named by NameOfUDA.
    /// </summary>
    public enum AssemblyMode
    {
        Default = 0,

        Renumber = 1,

        Separate = 2,

        // Names the dialog uses, by number (the part-type combo's index order).
        PART = Default,

        BEAM = Renumber,

        CONTOURPLATE = Separate
    }
}
