/*
 * Labels one exported graphic by part position number, part side and view type; GraphicExporter
 * looks interpreters up by all three and builds the saved image's file name from them.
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

        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class GraphicInfoLabel {
        #region Fields.
            /// <summary>
            /// Compared with Equals in GetGraphicInterpreter, so it must be non-null there.
            /// </summary>
            public string PartPositionNumber;

            public PartSideTypes PartSide;
            public ViewScanType ViewType;
        #endregion

        #region  Constructors and destructors.
            public GraphicInfoLabel() {
            }
        #endregion

        #region  Methods.
        #endregion

        #region  Accessors.
           
        #endregion

    }
}
