/*
 * Carries, as public fields, everything needed to draw one dimension: its two end points, the
 * text, the pens and font, and its horizontal and vertical placement. It has no behaviour of its
 * own; callers fill the fields after the empty constructor.
 */
namespace CS_Saw_Report_SOLROVEL {
      #region  Namespaces.

        #region  Using directives.

            using System.Drawing;
        #endregion

        #region  Using directive sequenced by namespaces.

            using Tekla.Structures.Model;
            using Tekla.Structures.Model.UI;
            using Tekla.Structures.Geometry3d;
            using Tekla.Structures.ModelInternal;
            using Tekla.Structures.Dialog;
            using Point = Tekla.Structures.Geometry3d.Point;
        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class DimensionPresentation {
        #region Fields.
            public DimensionObjectType DimensionObject;
            public string DimensionString;
            public Point EndPoint;
            public PartSideTypes HorizontalPlacing;
            /// <summary>
            /// The pens and font are held by reference; this class neither creates nor disposes
            /// them.
            /// </summary>
            public Pen LinePen;
            public Point StartPoint;
            public Font TextFont;
            /// <summary>
            /// Kept apart from TextFont, and nothing here keeps the two in step.
            /// </summary>
            public int TextFontSize;
            public Pen TextPen;
            public DimlinePlacingType VerticalAutoPreferdPlacing;
            public DimlinePlacingType VerticalPlacing;
        #endregion

        #region  Constructors and destructors.
            public DimensionPresentation() {
            }
        #endregion

        #region  Methods.
        #endregion

        #region  Accessors.
        #endregion
    }
}
