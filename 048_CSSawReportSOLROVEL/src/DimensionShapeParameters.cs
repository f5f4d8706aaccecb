/*
 * Holds the tunable settings used when drawing shape dimensions and angle marks: integer sizes and
 * distances, switches for the angle arc, the angle dot and shape dimensions, and enum choices for
 * line representation, value placement and dimension style. The constructor assigns the defaults,
 * and each property is a plain get and set over its own field with no validation or derived
 * values, so a caller can change any setting independently after construction.
 */
namespace CS_Saw_Report_SOLROVEL {
      #region  Namespaces.

        #region  Using directives.


        #endregion

        #region  Using directive sequenced by namespaces.

            using Tekla.Structures.Model;
            using Tekla.Structures.Model.UI;
            using Tekla.Structures.Geometry3d;
            using Tekla.Structures.ModelInternal;
            using Tekla.Structures;

        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class DimensionShapeParameters {

        #region Fields.

            private int angleLineExtraLength;
            private int angleOutsidePartHeight;
            private int angleValueDistanceFromShape;
            private int arcDiameter;
            private int dimensionLineBorderLineExtraLength;
            private int dimensionLineDistance;
            private DimensionStyleType dimensionStyle;
            private int dimensionValueExtraSpaceOverDimensionLine;
            private DimensionValuePlacingType dimensionValuePlacing;
            private DimensionLineRepresentationType dimensionLineRepresentation;
            private int dotDiameter;
            /// <summary>
            /// Independent of dotDiameter: nothing derives one from the other.
            /// </summary>
            private int dotRadius;
            private bool drawAngleArc;
            private bool drawAngleDot;
            private bool drawShapeDimensions;
            private int horizontalTextOffset;
        #endregion

        #region  Constructors and destructors.

            /// <summary>
            /// Every setting is given a default here through its property except DotRadius; because
            /// the setters only store the value, the order of these assignments does not matter.
            /// </summary>
            public DimensionShapeParameters() {
                // By default an angle is marked with a dot and no arc.
                this.DrawAngleArc = false;
                this.DrawAngleDot = true;

                // Default sizes and distances; none is range-checked, so zero or negative values
                // assigned later are kept as given.
                this.AngleLineExtraLength = 40;
                this.AngleValueDistanceFromShape = 20;
				this.AngleOutsidePartHeight = 20;

                // ArcDiameter defaults to 500, far larger than the other size defaults, which lie
                // between 5 and 40.
                this.ArcDiameter = 500;

                // DotDiameter defaults to 5, but DotRadius is not assigned, so it reads 0 until a
                // caller sets it.
                this.DotDiameter = 5;

                // DrawShapeDimensions defaults to true, with the OrientedLine representation.
                this.DrawShapeDimensions = true;
                this.DimenssionLineRepresentation = DimensionLineRepresentationType.OrientedLine;

                // Defaults for the dimension line itself: offset 20, border line extension 10, 5
                // of extra space for the value above the line and a horizontal text offset of 7.
                this.DimensionLineDistance = 20;
                this.DimensionLineBorderLineExtraLength = 10;
                this.DimensionValueExtraSpaceOverDimensionLine = 5;
                this.HorizontalTextOffset = 7;
                // The value sits on the dimension line and angles use the AnglesInsidePart style
                // unless changed.
                this.DimensionValuePlacing = DimensionValuePlacingType.OnDimensionLine;
                this.DimensionStyle = DimensionStyleType.AnglesInsidePart;
            }
        #endregion

        #region  Methods.
        #endregion

        #region  Accessors.

            public int AngleLineExtraLength{
                get{
                    return this.angleLineExtraLength;
                } set{
                    this.angleLineExtraLength = value;
                }
            }

            public int AngleOutsidePartHeight {
                get {
                    return this.angleOutsidePartHeight;
                } set {
                    this.angleOutsidePartHeight = value;
                }
            }

            public int AngleValueDistanceFromShape{
                get {
                    return this.angleValueDistanceFromShape;
                } set {
                    this.angleValueDistanceFromShape = value;
                }
            }

            public int ArcDiameter{
                get {
                    return this.arcDiameter;
                } set {
                    this.arcDiameter = value;
                }
            }

            public int DimensionLineBorderLineExtraLength{
                get {
                    return this.dimensionLineBorderLineExtraLength;
                } set {
                    this.dimensionLineBorderLineExtraLength = value;
                }
            }

            public int DimensionLineDistance{
                get {
                    return this.dimensionLineDistance;
                } set {
                    this.dimensionLineDistance = value;
                }
            }

            public DimensionStyleType DimensionStyle{
                get {
                    return this.dimensionStyle;
                } set {
                    this.dimensionStyle = value;
                }
            }

            public int DimensionValueExtraSpaceOverDimensionLine{
                get {
                    return this.dimensionValueExtraSpaceOverDimensionLine;
                } set {
                    this.dimensionValueExtraSpaceOverDimensionLine = value;
                }
            }

            public DimensionValuePlacingType DimensionValuePlacing{
                get {
                    return this.dimensionValuePlacing;
                } set {
                    this.dimensionValuePlacing = value;
                }
            }

            /// <summary>
            /// The property is spelled DimenssionLineRepresentation while its field is
            /// dimensionLineRepresentation; both name the same value, and callers must use the
            /// property's spelling.
            /// </summary>
            public DimensionLineRepresentationType DimenssionLineRepresentation {
                get {
                    return this.dimensionLineRepresentation;
                } set {
                    this.dimensionLineRepresentation = value;
                }
            }

            public int DotDiameter {
                get {
                    return this.dotDiameter;
                } set {
                    this.dotDiameter = value;
                }
            }

            /// <summary>
            /// Returns 0 until assigned, since the constructor leaves it at its default;
            /// DotDiameter is not consulted.
            /// </summary>
            public int DotRadius {
                get {
                    return this.dotRadius;
                } set {
                    this.dotRadius = value;
                }
            }

            /// <summary>
            /// DrawAngleArc and DrawAngleDot are independent switches; nothing prevents both being
            /// true or both false.
            /// </summary>
            public bool DrawAngleArc {
                get {
                    return this.drawAngleArc;
                } set {
                    this.drawAngleArc = value;
                }
            }

            public bool DrawAngleDot {
                get {
                    return this.drawAngleDot;
                } set {
                    this.drawAngleDot = value;
                }
            }

            public bool DrawShapeDimensions {
                get {
                    return this.drawShapeDimensions;
                } set {
                    this.drawShapeDimensions = value;
                }
            }

            public int HorizontalTextOffset {
                get {
                    return this.horizontalTextOffset;
                } set {
                    this.horizontalTextOffset = value;
                }
            }

        #endregion
    }
}
