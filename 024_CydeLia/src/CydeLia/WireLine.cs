/*
 * Holds one wire of a layout: Size is treated as a diameter when Zone sums circle areas, and Space
 * is the gap to the next wire, which Zone creates as 0 and fills in later.
 */
using Tekla.Structures.Geometry3d;

namespace CydeLia
{
    public class WireLine
    {
        private double _Size;
        private double _Space;
        public WireLine(double inputSize, double inputSpace)
        {
            Size = inputSize;
            Space = inputSpace;
        }
        public double Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                this._Size = value;
            }
        }
        public double Space
        {
            get
            {
                return this._Space;
            }
            set
            {
                this._Space = value;
            }
        }
    }
}
