// Stand-in for the host CAD program's API: prestressing strands: one per point of the pattern, running from StartPoint toward EndPoint.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Unbondings are kept as `Unbondings=index:fromStart,fromEnd,middleToStart,middleToEnd;...`.</summary>
    public class RebarStrand : Reinforcement
    {
        [ListOf(typeof(Polygon))]
        public ArrayList Patterns { get; set; } = new ArrayList();
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        public string Size { get; set; } = "";
        public double PullPerStrand { get; set; }
        [NotStored]
        public ArrayList Unbondings { get; set; } = new ArrayList();

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            var items = Unbondings.OfType<StrandUnbondingData>().Select(u => u.StrandIndex.ToString(CultureInfo.InvariantCulture) + ":" +
                string.Join(",", new[] { u.FromStart, u.FromEnd, u.MiddleToStart, u.MiddleToEnd }.Select(HostRecord.Format))).ToList();
            r["Unbondings"] = items.Count > 0 ? string.Join(";", items) : null;
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            Unbondings = new ArrayList();
            foreach (var item in (RecordMapper.Get(r, "Unbondings") ?? "").Split(';').Where(x => x.Contains(":")))
            {
                var a = item.Split(':');
                var v = a[1].Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToList();
                Unbondings.Add(new StrandUnbondingData { StrandIndex = int.Parse(a[0], CultureInfo.InvariantCulture), FromStart = v[0], FromEnd = v[1], MiddleToStart = v[2], MiddleToEnd = v[3] });
            }
        }

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var g = Stored<RebarStrand>();
            var result = new ArrayList();
            var along = new Vector((g.EndPoint ?? new Point()) - (g.StartPoint ?? new Point()));
            foreach (var p in g.Patterns.OfType<Polygon>().SelectMany(x => x.Points.Cast<Point>()))
                result.Add(new RebarGeometry { Shape = new PolyLine(new List<Point> { new Point(p), p + along }), Diameter = Diameter(g.Size) });
            return result;
        }
    }
}
