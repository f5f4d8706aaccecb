// Stand-in for the host CAD program's API: the contour (outline points with chamfers) of a plate or polybeam.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept in a record as `x,y,z;x,y,z...`, a chamfered point as `x,y,z@TYPE,x,y[,dz1,dz2]`.</summary>
    public class Contour : IRecordValue
    {
        public ArrayList ContourPoints { get; set; } = new ArrayList();

        public void AddContourPoint(ContourPoint point) { ContourPoints.Add(point); }

        internal List<Point> Points { get { return ContourPoints.Cast<Point>().ToList(); } }

        bool IRecordValue.IsGeometric { get { return true; } }

        string IRecordValue.ToText(Frame plane) { return PointText(ContourPoints, plane); }

        void IRecordValue.FromText(string text, Frame plane) { ContourPoints = ParsePoints(text, plane); }

        internal static string PointText(IEnumerable points, Frame plane)
        {
            var parts = new List<string>();
            foreach (Point p in points)
            {
                string s = HostRecord.Format(plane.ToGlobal(p));
                var cp = p as ContourPoint;
                if (cp != null && cp.Chamfer != null && (cp.Chamfer.Type != Chamfer.ChamferTypeEnum.CHAMFER_NONE || cp.Chamfer.X != 0 || cp.Chamfer.Y != 0))
                {
                    var c = cp.Chamfer;
                    s += "@" + c.Type + "," + HostRecord.Format(c.X) + "," + HostRecord.Format(c.Y);
                    if (c.DZ1 != 0 || c.DZ2 != 0) s += "," + HostRecord.Format(c.DZ1) + "," + HostRecord.Format(c.DZ2);
                }
                parts.Add(s);
            }
            return string.Join(";", parts);
        }

        internal static ArrayList ParsePoints(string text, Frame plane)
        {
            var list = new ArrayList();
            foreach (var item in (text ?? "").Split(';'))
            {
                if (item.Trim().Length == 0) continue;
                var at = item.Split('@');
                var cp = new ContourPoint(plane.ToLocal(HostRecord.ParsePoint(at[0])), null);
                if (at.Length > 1)
                {
                    var c = at[1].Split(',');
                    Func<int, double> num = i => i < c.Length ? double.Parse(c[i], CultureInfo.InvariantCulture) : 0;
                    cp.Chamfer = new Chamfer(num(1), num(2), (Chamfer.ChamferTypeEnum)Enum.Parse(typeof(Chamfer.ChamferTypeEnum), c[0], true)) { DZ1 = num(3), DZ2 = num(4) };
                }
                list.Add(cp);
            }
            return list;
        }
    }
}
