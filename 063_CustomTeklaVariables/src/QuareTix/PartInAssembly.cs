/*
 * Exposes part centre-of-gravity coordinates and a rotation value as custom properties that Tekla
 * can query per object id. Each nested class is exported through MEF as an ICustomPropertyPlugin,
 * and its "CustomProperty" metadata gives the property name it answers to. Six classes read X, Y
 * or Z from PartCOG.GetCOGPosition or PartCOG.GetGrossCOGPosition, and a seventh reads
 * pelnovel.Reorient.GetEndRotationFromMainPart. Every class returns the same source value in three
 * forms: a double rounded to one decimal, an integer, and a string built from that one-decimal
 * double.
 */
using System;
using Tekla.Structures.CustomPropertyPlugin;

using System.ComponentModel.Composition;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Globalization;


namespace QuareTix    //  # COG_X_IN_ASSEMBLY
{


    /// <summary>
    /// Holds no state of its own and only groups the exported plugin classes, so no call order
    /// between them is needed.
    /// </summary>
    public class PartInAssembly
    {


        #region cog_in_assembly
        //_____ COG_X_IN_ASSEMBLY
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_COG_X_IN_ASSEMBLY")]
        internal class ValueEstimator : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                // Each getter calls PartCOG afresh, so the double, integer and string forms of one
                // property are computed independently per request. Math.Round with one digit uses
                // half-to-even by default.
                return Math.Round(PartCOG.GetCOGPosition(objectId).X, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                // Convert.ToInt32 rounds the raw coordinate, not the one-decimal value, to the
                // nearest whole number with ties going to the even one. For X = 12.46 the double
                // form is 12.5 and this gives 12; for X = 12.5 it also gives 12. A value outside
                // the Int32 range throws OverflowException.
                return Convert.ToInt32(PartCOG.GetCOGPosition(objectId).X);
            }

            public string GetStringProperty(int objectId)
            {
                // The invariant culture keeps the decimal separator as a period whatever the
                // machine's regional settings are, so the string does not vary between
                // installations.
                return Math.Round(PartCOG.GetCOGPosition(objectId).X, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);
            }
            
        }
        /// <summary>
        /// The gross variant mirrors the net one but reads GetGrossCOGPosition. Keep both in step
        /// when changing rounding or formatting.
        /// </summary>
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_GROSS_COG_X_IN_ASSEMBLY")]
        internal class ValueEstimator2 : ICustomPropertyPlugin
        {
            /// <summary>
            /// The double, integer and string forms round exactly as in the net X class above, so
            /// the same worked example applies to this gross value.
            /// </summary>
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).X, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                return Convert.ToInt32(PartCOG.GetGrossCOGPosition(objectId).X);
            }

            public string GetStringProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).X, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);
            }
        }
        //_____ COG_Y_IN_ASSEMBLY
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_COG_Y_IN_ASSEMBLY")]
        internal class ValueEstimator3 : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(PartCOG.GetCOGPosition(objectId).Y, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                return Convert.ToInt32(PartCOG.GetCOGPosition(objectId).Y);
            }

            public string GetStringProperty(int objectId)
            {
                return Math.Round(PartCOG.GetCOGPosition(objectId).Y, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Same pattern as the net Y class, but reading the gross position.
        /// </summary>
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_GROSS_COG_Y_IN_ASSEMBLY")]
        internal class ValueEstimator4 : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).Y, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                return Convert.ToInt32(PartCOG.GetGrossCOGPosition(objectId).Y);
            }

            public string GetStringProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).Y, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);
            }
        }
        //_____ COG_Z_IN_ASSEMBLY
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_COG_Z_IN_ASSEMBLY")]
        internal class ValueEstimator5 : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(PartCOG.GetCOGPosition(objectId).Z, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                return Convert.ToInt32(PartCOG.GetCOGPosition(objectId).Z);
            }

            public string GetStringProperty(int objectId)
            {
                return Math.Round(PartCOG.GetCOGPosition(objectId).Z, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);

            }
        }
        /// <summary>
        /// Same pattern as the net Z class, but reading the gross position.
        /// </summary>
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_GROSS_COG_Z_IN_ASSEMBLY")]
        internal class ValueEstimator6 : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).Z, 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                return Convert.ToInt32(PartCOG.GetGrossCOGPosition(objectId).Z);
            }

            public string GetStringProperty(int objectId)
            {
                return Math.Round(PartCOG.GetGrossCOGPosition(objectId).Z, 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Unlike the six classes above, this one takes its value from pelnovel.Reorient rather
        /// than PartCOG, but it keeps the same rounding and formatting.
        /// </summary>
        [Export(typeof(ICustomPropertyPlugin))]
        [ExportMetadata("CustomProperty", (object)"CUSTOM.PART_ROTATION_IN_ASSEMBLY")]
        internal class ValueEstimator7 : ICustomPropertyPlugin
        {
            public double GetDoubleProperty(int objectId)
            {
                return Math.Round(pelnovel.Reorient.GetEndRotationFromMainPart(objectId), 1);
            }

            public int GetIntegerProperty(int objectId)
            {
                // The integer is rounded from the unrounded rotation, so it can differ from the
                // double form rounded again, just as with the coordinates.
                return Convert.ToInt32(pelnovel.Reorient.GetEndRotationFromMainPart(objectId));
            }

            public string GetStringProperty(int objectId)
            {
                // The format comes from the same an.aam(36685) call as the coordinate classes, so
                // changing it there changes all seven string outputs together.
                return Math.Round(pelnovel.Reorient.GetEndRotationFromMainPart(objectId), 1).ToString(an.aam(36685), (IFormatProvider)CultureInfo.InvariantCulture);

            }
        }
        #endregion

    }

}
