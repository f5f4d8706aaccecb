/*
 * Stores one saw-cut angle together with how the cut is represented and which bevel inclination
 * mark goes with it, and formats the angle as text. Both string methods round the stored number
 * through Tools.GetRoundedAngleValueString, so they always print the same digits and differ only
 * by the suffix.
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

    public class AngleCutRepresentationAttribute {
        #region Fields.
            /// <summary>
            /// A public field with no property wrapper, unlike the other two values, so callers
            /// assign it directly.
            /// </summary>
            public SawCutRepresentationType AngleRepresentaionType;

            private double angleValue;
            private BevelInclinationMarkType bevelInclinationMarkType;
        #endregion

        #region  Constructors and destructors.

            public AngleCutRepresentationAttribute() {}
        #endregion

        #region  Methods.

            public string GetAngleValueString() {
                return Tools.GetRoundedAngleValueString(this.angleValue);
            }

            public string GetAngleValueStringWithDegree() {
                // The suffix is fetched from NStr.T(51) on every call and appended after rounding.
                return Tools.GetRoundedAngleValueString(this.angleValue) + NStr.T(51);
            }
        #endregion

        #region  Accessors.

            public double AngleValue{
                get{
                    return this.angleValue;
                }
                set{
                    this.angleValue = value;
                }
            }

            public BevelInclinationMarkType BevelInclinationMarkType{
                get{
                    return this.bevelInclinationMarkType;
                }
                set{
                    this.bevelInclinationMarkType = value;
                }
            }

        #endregion
    }
}
