/*
 * Holds shared settings for slab dimensioning. These are drawing-standard and filter names,
 * tolerances and rounding values used in geometric comparisons, enums that classify grid
 * directions and dimension kinds, and a hatch colour exposed both as an integer and as a drawing
 * colour enum.
 */
using Tekla.Structures.Drawing;

namespace CS_Slab_dimensioning_DR060
{
    public class Constants
    {
        public const string dimStandard = "standard";
        public const string filterStandard = "standard";
        public const string filterFileExtension = ".SOBJGRP";

        public const double pointTollerance = 0.25;
        public const double lineAngleTollerance = 1.5;
        public const double tollerance = 1.0;
        public const double defaultDistance = 2000; // mm // valore di "default" per distanza dal pezzo
        public const double minDimValue = 3; // mm
        public const int dimPrecision = 2; // valori con virgola

        public const int maxPlayWidth = 40;
        public const int playTollerance = 1;
        public const int distanceRoundTollerance = 1;

        public const double precision = 1.0;
        public const double moveYPlane = 0.15;
        public const double maxAlignValue = 1000;

        public enum gridDirectionType
        {
            HORIZONTAL,
            VERTICAL,
            OTHER
        }

        public enum dimensionType
        {
            PARTLONG,
            PARTTRAN,
            GRIDLONG,
            GRIDTRAN
        }

        public const string idleString = "albl_Idle";
        public const string processString = "albl_Process";


        #region GumDrawing

        private static int invisibleGumDrawingColorField;
        public static int invisibleGumDrawingColorValue
        {
            get { return invisibleGumDrawingColorField; }
            protected set { invisibleGumDrawingColorField = value; }
        }

        /// <summary>
        /// Each read writes 150 into the shared backing field and then returns it. After the first
        /// read, the lower-case accessor also reports 150; before that it holds the int default of
        /// 0.
        /// </summary>
        public static int InvisibleGumDrawingColorValue
        {
            get
            {
                invisibleGumDrawingColorValue = 150;
                return invisibleGumDrawingColorValue;
            }
        }

        /// <summary>
        /// Casts the integer from the property above to the drawing hatch colour enum, so every
        /// read also goes through that assignment.
        /// </summary>
        public static DrawingHatchColors InvisibleGumDrawingColor
        {
            get { return (DrawingHatchColors)InvisibleGumDrawingColorValue; }
        }


        #endregion



        public const int MaxAttributeLength = 79;

    }
}
