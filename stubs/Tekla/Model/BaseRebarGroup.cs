// Stand-in for the host CAD program's API: bars of one shape repeated from StartPoint toward EndPoint.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// With one polygon the bars are copies of it moved along StartPoint -> EndPoint; with more, the bars run between
    /// the first and the last polygon. EXACT_SPACINGS: one bar, then one after each spacing. EXACT_NUMBER: Spacings[0]
    /// bars spread evenly over the length. Otherwise Spacings[0] is the spacing and as many bars as fit.
    /// </summary>
    public abstract class BaseRebarGroup : Reinforcement
    {
        public enum RebarGroupSpacingTypeEnum
        {
            SPACING_TYPE_UNDEFINED, SPACING_TYPE_EXACT_SPACINGS, SPACING_TYPE_EXACT_NUMBER, SPACING_TYPE_TARGET_SPACE, SPACING_TYPE_EXACT_SPACE_FLEX_AT_START,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_END, SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH, SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE
        }

        public enum ExcludeTypeEnum { EXCLUDE_TYPE_NONE, EXCLUDE_TYPE_FIRST, EXCLUDE_TYPE_LAST, EXCLUDE_TYPE_BOTH }

        [ListOf(typeof(Polygon))]
        public ArrayList Polygons { get; set; } = new ArrayList();
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        [ListOf(typeof(double))]
        public ArrayList Spacings { get; set; } = new ArrayList();
        public RebarGroupSpacingTypeEnum SpacingType { get; set; } = RebarGroupSpacingTypeEnum.SPACING_TYPE_UNDEFINED;
        public ExcludeTypeEnum ExcludeType { get; set; } = ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        public string Size { get; set; } = "";

        /// <summary>Distances of the bars from the first one.</summary>
        internal List<double> Offsets(double length)
        {
            var sp = Spacings.Cast<object>().Select(Convert.ToDouble).ToList();
            var list = new List<double> { 0 };
            if (SpacingType == RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS) foreach (var d in sp) list.Add(list[list.Count - 1] + d);
            else if (SpacingType == RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
            {
                int n = sp.Count > 0 ? (int)Math.Round(sp[0]) : 1;
                for (int i = 1; i < n; i++) list.Add(length * i / (n - 1));
            }
            else if (sp.Count > 0 && sp[0] > 0) for (double x = sp[0]; x <= length + 1e-6; x += sp[0]) list.Add(x);
            if (ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_LAST || ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_BOTH) list.RemoveAt(list.Count - 1);
            if ((ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_FIRST || ExcludeType == ExcludeTypeEnum.EXCLUDE_TYPE_BOTH) && list.Count > 0) list.RemoveAt(0);
            return list;
        }

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var g = Stored<BaseRebarGroup>();
            var result = new ArrayList();
            var polys = g.Polygons.OfType<Polygon>().Select(p => p.Points.Cast<Point>().ToList()).Where(p => p.Count > 0).ToList();
            if (polys.Count == 0) return result;
            var first = polys[0];
            var last = polys[polys.Count - 1];
            Vector dir;
            double length;
            if (polys.Count > 1) { dir = new Vector(last[0] - first[0]); length = dir.GetLength(); }
            else { dir = new Vector((g.EndPoint ?? new Point()) - (g.StartPoint ?? new Point())); length = dir.GetLength(); }
            if (length > 1e-9) dir.Normalize();
            var offsets = g.Offsets(length);
            double total = offsets.Count > 0 ? offsets.Max() : 0;
            double diameter = Diameter(g.Size);
            foreach (var off in offsets)
            {
                List<Point> bar;
                if (polys.Count > 1 && first.Count == last.Count)
                {
                    double t = total > 1e-9 ? off / total : 0;
                    bar = first.Select((p, i) => p + (last[i] - p) * t).ToList();
                }
                else bar = first.Select(p => p + dir * off).ToList();
                result.Add(new RebarGeometry { Shape = new PolyLine(bar), Diameter = diameter, BendingRadiuses = new ArrayList(g.RadiusValues) });
            }
            return result;
        }
    }
}
