// Stand-in for the host CAD program's API: a custom part placed between two input positions.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept with `InputPositions=x,y,z;x,y,z`. It can be added to an assembly (as a secondary).</summary>
    public class CustomPart : BaseComponent, IAssemblable
    {
        public Position Position { get; set; } = new Position();

        Point start, end;

        public CustomPart() { }
        public CustomPart(Point startPoint, Point endPoint) { SetInputPositions(startPoint, endPoint); }

        public bool SetInputPositions(Point startPoint, Point endPoint)
        {
            if (startPoint == null || endPoint == null) return false;
            start = new Point(startPoint); end = new Point(endPoint); return true;
        }

        internal override bool CanInsert(ModelStore s) { return start != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            if (start != null) r.Set("InputPositions", new[] { s.Plane.ToGlobal(start), s.Plane.ToGlobal(end) });
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            var k = RecordMapper.Find(r, "InputPositions");
            var pts = k == null ? null : r.GetPoints(k);
            if (pts != null && pts.Count == 2) { start = s.Plane.ToLocal(pts[0]); end = s.Plane.ToLocal(pts[1]); }
        }
    }
}
