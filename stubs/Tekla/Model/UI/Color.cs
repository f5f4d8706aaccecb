// Stand-in for the host CAD program's API: a colour of temporary graphics (red, green, blue from 0 to 1).
namespace Tekla.Structures.Model.UI
{
    using System.Globalization;

    public class Color
    {
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }

        public Color() { }
        public Color(double red, double green, double blue) { Red = red; Green = green; Blue = blue; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "rgb({0:0.##},{1:0.##},{2:0.##})", Red, Green, Blue); }
    }
}
