// Stand-in for the host CAD program's API: a plate over a contour, as thick as its profile.
namespace Tekla.Structures.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class ContourPlate : Part
    {
        public Contour Contour { get; set; } = new Contour();

        /// <summary>
        /// Stand-in only (the host cuts openings with boolean parts, whose cuts the stand-in's solids leave out):
        /// contours of openings through the whole plate, in the contour's plane (`Openings=x,y,z;...|x,y,z;...`).
        /// Its solid gets them as holes; a plate without them is as before.
        /// </summary>
        [ListOf(typeof(Polygon))]
        public System.Collections.ArrayList Openings { get; set; } = new System.Collections.ArrayList();

        public bool AddContourPoint(ContourPoint point) { Contour.AddContourPoint(point); return true; }

        /// <summary>
        /// A prism: the contour moved along its normal (up, or +X/+Y for an upright plate) by the depth setting and
        /// swept by the thickness. Frame: origin at the first point, X to the second, Z the normal.
        /// </summary>
        internal override PartShape Shape(Frame plane)
        {
            var pts = (Contour ?? new Contour()).Points.Select(plane.ToGlobal).ToList();
            double t = PartGeometry.Thickness(Profile == null ? "" : Profile.ProfileString);
            var sh = new PartShape { ReferenceLine = pts };
            if (pts.Count < 3) { sh.Frame = new Frame(); return sh; }
            var n = PartGeometry.Normal(pts);
            var x = new Vector(pts[1] - pts[0]);
            sh.Frame = new Frame(pts[0], x, Vector.Cross(n, x));
            double lo = PartGeometry.PlateBottom(Position, t);
            sh.Contour = pts.Select(p => p + n * lo).ToList();
            sh.Extrusion = n * t;
            if (Openings != null && Openings.Count > 0)
                sh.Holes = Openings.Cast<Polygon>().Select(o => (IList<Point>)o.Points.Cast<Point>().Select(p => plane.ToGlobal(p) + n * lo).ToList()).ToList();
            sh.Volume = PartGeometry.Area(pts, n) * t;
            // extents in the plate's own frame; the longer side is the length
            var loc = pts.Select(sh.Frame.ToLocal).ToList();
            double dx = loc.Max(p => p.X) - loc.Min(p => p.X), dy = loc.Max(p => p.Y) - loc.Min(p => p.Y);
            sh.Length = System.Math.Max(dx, dy);
            sh.Width = System.Math.Min(dx, dy);
            sh.Height = t;
            var mid = new Point((loc.Max(p => p.X) + loc.Min(p => p.X)) / 2, (loc.Max(p => p.Y) + loc.Min(p => p.Y)) / 2, lo + t / 2);
            var a = dx >= dy ? new Point(loc.Min(p => p.X), mid.Y, mid.Z) : new Point(mid.X, loc.Min(p => p.Y), mid.Z);
            var b = dx >= dy ? new Point(loc.Max(p => p.X), mid.Y, mid.Z) : new Point(mid.X, loc.Max(p => p.Y), mid.Z);
            sh.CenterLine = new List<Point> { sh.Frame.ToGlobal(a), sh.Frame.ToGlobal(b) };
            return sh;
        }
    }
}
