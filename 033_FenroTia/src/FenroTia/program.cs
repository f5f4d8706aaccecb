/*
 * Holds shared enums and fixed values: the text positions along an edge, the four dimension kinds
 * tested by DimensionChain, and numeric tolerances, distances and precisions.
 */
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;

namespace FenroTia
{
    public class Constants
    {
        public const string dimStandard = "standard";
        /// <summary>
        /// OpeningDimensioner uses these to put edge text at the midpoint or at the first or last
        /// quarter point.
        /// </summary>
        public enum borderTextLocation { MIDDLE, FIRST_QUARTER, LAST_QUARTER };

        public enum dimensionType { PARTLONG, PARTTRAN, GRIDLONG, GRIDTRAN };

        public const double pointTollerance = 0.25;
        public const double tollerance = 1.0;
        public const double lineAngleTollerance = 1.5;
        public const double defaultDistance = 2000.0;

        public const double minDimValue = 3.0;
        public const int dimPrecision = 1;

        public const int maxPlayWidth = 40;

        public const int precision = 1;

        public const double moveYPlane = 0.15;
        public const double yTollerance = 0.3;
    }
}
