// Stand-in for the host CAD program's API: bolts in rows and columns given by spacings.
namespace Tekla.Structures.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>X spacings run from the first position; Y spacings are centred on the line. Kept as `BoltDistX=100;200 BoltDistY=80`.</summary>
    public class BoltArray : BoltGroup
    {
        readonly List<double> distX = new List<double>();
        readonly List<double> distY = new List<double>();

        public bool AddBoltDistX(double distance) { distX.Add(distance); return true; }
        public bool AddBoltDistY(double distance) { distY.Add(distance); return true; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["BoltDistX"] = Join(distX);
            r["BoltDistY"] = Join(distY);
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            distX.Clear(); distX.AddRange(Split(RecordMapper.Get(r, "BoltDistX")));
            distY.Clear(); distY.AddRange(Split(RecordMapper.Get(r, "BoltDistY")));
        }

        static List<double> Steps(List<double> spacings)
        {
            var list = new List<double> { 0 };
            foreach (var d in spacings) list.Add(list[list.Count - 1] + d);
            return list;
        }

        internal override List<Point> Layout()
        {
            var xs = Steps(distX);
            var ys = Steps(distY);
            double mid = ys[ys.Count - 1] / 2;
            return xs.SelectMany(x => ys.Select(y => new Point(x, y - mid, 0))).ToList();
        }
    }
}
