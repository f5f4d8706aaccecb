namespace CS_Loads_On_Drawings_DR006
{
    /// <summary>
    /// One row of the Ranges tab: loads whose magnitude lies between min and max (both included) are drawn with the
    /// attribute file name and, for line loads, the line width (paper mm) of the row.
    /// </summary>
    public class RangeData
    {
        public string name;

        public double min;

        public double max;

        public double width;

        public RangeData(string name, double min, double max, double width)
        {
            this.name = name;
            this.min = min;
            this.max = max;
            this.width = width;
        }

        /// <summary>
        /// A polygon range: it carries no width.
        /// </summary>
        public RangeData(string name, double min, double max)
            : this(name, min, max, 0.0)
        {
        }
    }
}
