/*
 * Gathers what is known about the cut at one end of a part: the part edge, the outline of the face
 * around it, the saw edge derived from them, accepted notches, angle attributes and a cut length
 * shown only as rounded text. The caller sets PartEdge and EdgeFace, then calls CountSawEdgePoints
 * with the part solid and the virtual part's start and end points; it chooses a face edge to
 * follow and sets SawEdge from the virtual point on this side to a point on that edge found from
 * the solid's Y bounds.
 */
namespace CS_Saw_Report_SOLROVEL {
      #region  Namespaces.

        #region  Using directives.

            using System;
            using System.Collections.Generic;
            using System.Collections;
 
        #endregion

        #region  Using directive sequenced by namespaces.

            using Tekla.Structures.Model;
            using Tekla.Structures.Model.UI;
            using Tekla.Structures.Geometry3d;
            using Tekla.Structures.ModelInternal;
            using Compare = pelnovel.Compare;

        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class EdgeDimension {

        #region Fields.
            private List<AngleCutRepresentationAttribute> angleCutRepresentationAttributes;
            private List<Point> edgeFace;
            private double cutLength;
            private int numberDecimals;
            private List<Notch> notches;
            /// <summary>
            /// partEdge is supplied by the caller; sawEdge is only created inside
            /// CountSawEdgePoints and has no public setter.
            /// </summary>
            private DimensionedSegment partEdge, sawEdge;
            private PartSideTypes edgeAtPartSide;
        #endregion

        #region  Constructors and destructors.

            public EdgeDimension(PartSideTypes edgeAtSide, int numberDecimals) {
                this.cutLength = 0.0;

                this.numberDecimals = numberDecimals;
                this.edgeAtPartSide = edgeAtSide;

                this.angleCutRepresentationAttributes = new List<AngleCutRepresentationAttribute>();
                this.notches = new List<Notch>();
            }
        #endregion

        #region  Methods.

            /// <summary>
            /// Null notches and notches whose Validity is false are dropped silently; duplicates
            /// are not checked.
            /// </summary>
            public void AssignNotch(Notch notch) {
                if ( notch != null && notch.Validity)
                    this.notches.Add(notch);
            }

            /// <summary>
            /// Needs PartEdge with a segment, EdgeFace and partSolid; if any is null the method
            /// does nothing and SawEdge keeps its previous value, null on first use.
            /// </summary>
            public void CountSawEdgePoints(Tekla.Structures.Model.Solid partSolid, Point virtualPartStartPoint, Point virtualPartEndPoint) {
                if ( this.PartEdge != null && this.PartEdge.EdgeSegment != null && partSolid != null && this.EdgeFace != null) {
                    this.sawEdge = new DimensionedSegment();
                    // Starts as a copy of the part edge; it is replaced at the end only when an
                    // extreme point is given.
                    this.sawEdge.EdgeSegment = new LineSegment(this.PartEdge.EdgeSegment.Point1, this.PartEdge.EdgeSegment.Point2);

                    Vector lineVector = new Vector(this.PartEdge.EdgeSegment.Point2 - this.PartEdge.EdgeSegment.Point1);
                    List<LineSegment> lineEdges = Tools.ConvertShapePointsIntoEdgeLines(new ArrayList(this.EdgeFace));
                    LineSegment fixLine = this.PartEdge.EdgeSegment;

                    // Looks for face edges parallel to the part edge (angle 0 or pi). At the Start
                    // side an edge is taken when each of its end points has X below at least one
                    // part edge end point; at the End side, above. The last such edge in face
                    // order wins, otherwise the part edge itself is followed.
                    foreach (LineSegment edge in lineEdges) {
                        double angle = new Vector(edge.Point2 - edge.Point1).GetAngleBetween(lineVector);
                        if (Compare.EQ(angle, 0.0) || Compare.EQ(angle, pelnovel.Constants.PI)) {

                            switch (this.edgeAtPartSide) {
                                case PartSideTypes.Start:
                                    if ((Compare.LT(edge.Point1.X, this.PartEdge.EdgeSegment.Point1.X) ||
                                         Compare.LT(edge.Point1.X, this.PartEdge.EdgeSegment.Point2.X)) &&
                                        (Compare.LT(edge.Point2.X, this.PartEdge.EdgeSegment.Point1.X) ||
                                         Compare.LT(edge.Point2.X, this.PartEdge.EdgeSegment.Point2.X)))
                                        fixLine = edge;
                                    break;
                                case PartSideTypes.End:
                                    if ((Compare.GT(edge.Point1.X, this.PartEdge.EdgeSegment.Point1.X) ||
                                         Compare.GT(edge.Point1.X, this.PartEdge.EdgeSegment.Point2.X)) &&
                                        (Compare.GT(edge.Point2.X, this.PartEdge.EdgeSegment.Point1.X) ||
                                         Compare.GT(edge.Point2.X, this.PartEdge.EdgeSegment.Point2.X)))
                                        fixLine = edge;
                                    break;
                            }
                        }
                    }

                        // Any side other than End measures from the virtual start point.
                        Point extremePoint = virtualPartStartPoint;
                        if (this.edgeAtPartSide == PartSideTypes.End) {
                            extremePoint = virtualPartEndPoint;
                        }

                if (extremePoint != null) {

                            {
                                Vector variable = new Vector(1.0, 0, 0);
                                Vector vector2 = new Vector(0, 0, 1.0);
                                // Two planes spanned by the X and Z axes, at the solid's lowest
                                // and highest Y, bound the solid in Y.
                                GeometricPlane plane = new GeometricPlane(new Point(0, partSolid.MinimumPoint.Y, 0), variable, vector2);
                                GeometricPlane plane2 = new GeometricPlane(new Point(0, partSolid.MaximumPoint.Y, 0), variable, vector2);
                                Line line = new Line(fixLine.Point1, fixLine.Point2);
                                Point intersectionPoint = null;
                                // When fixLine is perpendicular to the planes' normal it runs
                                // parallel to them and cannot cross them, so its end point lying
                                // farther in X from extremePoint is used instead.
                                if (Compare.EQ(line.Direction.GetAngleBetween(plane2.Normal), pelnovel.Constants.PI * 0.5)) {
                                    if (Compare.GT(Math.Abs((double)(extremePoint.X - fixLine.Point1.X)), Math.Abs((double)(extremePoint.X - fixLine.Point2.X)))) { intersectionPoint = fixLine.Point1; } else { intersectionPoint = fixLine.Point2; }
                                } else {
                                    // Otherwise both crossings are computed and kept only if their
                                    // X lies within the virtual part's start and end X. With
                                    // exactly one kept, it is used; with none or two, the crossing
                                    // farther in X from extremePoint wins, point6 on a tie.
                                    // Example: Y from 0 to 100, fixLine from (10,0,0) to
                                    // (30,100,0), extremePoint X 0, virtual X 0 to 500: both
                                    // crossings are kept, distances 10 and 30, so (30,100,0) is
                                    // chosen.
                                    Point point5 = Intersection.LineToPlane(line, plane);
                                    Point point6 = Intersection.LineToPlane(line, plane2);
                                    if ((point5 != null) && (point6 != null)) {
                                        List<Point> list = new List<Point>();
                                        if (Compare.GE(point5.X, virtualPartStartPoint.X) && Compare.LE(point5.X, virtualPartEndPoint.X)) {
                                            list.Add(point5);
                                        }
                                        if (Compare.GE(point6.X, virtualPartStartPoint.X) && Compare.LE(point6.X, virtualPartEndPoint.X)) {
                                            list.Add(point6);
                                        }
                                        if (list.Count == 1) {
                                            intersectionPoint = (Point)list[0];
                                        } else { intersectionPoint = Compare.GT(Math.Abs((double)(extremePoint.X - point5.X)), Math.Abs((double)(extremePoint.X - point6.X))) ? point5 : point6; }
                                }
                            }
                                // The saw edge runs from the virtual point on this side to the
                                // chosen point on the followed edge.
                                this.sawEdge.EdgeSegment = new LineSegment(extremePoint, intersectionPoint);
                            }
                        }
                }
            }
        #endregion

        #region  Accessors.

            public List<AngleCutRepresentationAttribute> AngleCutRepresentationAttributes {
                get {
                    return this.angleCutRepresentationAttributes;
                } set {
                    this.angleCutRepresentationAttributes = value;
                }
            }

            /// <summary>
            /// Write-only; the value is read back only as the rounded text of CutLengthString.
            /// </summary>
            public double CutLength {
                set {
                    this.cutLength = value;
                }
            }

            public string CutLengthString{
                get {
                    // Rounded through Precision.GetRoundedValueString with PrecisionTypes.Lenght,
                    // giving the rounding of 0.0 until CutLength is set.
                    return Precision.GetRoundedValueString(this.cutLength, PrecisionTypes.Lenght);
                }
            }

            public PartSideTypes EdgeAtPartSide {
                get {
                    return this.edgeAtPartSide;
                }
            }

            public List<Point> EdgeFace{
                get {
                    return this.edgeFace;
                } set {
                    this.edgeFace = value;
                }
            }

            /// <summary>
            /// True only after AssignNotch has accepted at least one notch, or a caller has added
            /// one through Notches, which returns the list itself.
            /// </summary>
            public bool HasNothes {
                get {
                    return this.notches != null && this.notches.Count > 0;
                }
            }

            public List<Notch> Notches {
                get {
                    return this.notches;
                }
            }

            public DimensionedSegment PartEdge{
                get {
                    return this.partEdge;
                } set {
                    this.partEdge = value;
                }
            }

            public DimensionedSegment SawEdge {
                get {
                    return this.sawEdge;
                }
            }

        #endregion
    }
}
