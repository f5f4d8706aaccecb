// Stand-in for the host CAD program's API: a construction line in the model (kept as `Line=x,y,z;x,y,z`).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class ControlLine : ModelObject
    {
        [NotStored]
        public LineSegment Line { get; set; } = new LineSegment();
        public bool IsMagnetic { get; set; }

        public ControlLine() { }
        public ControlLine(LineSegment line, bool isMagnetic) { Line = line; IsMagnetic = isMagnetic; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            if (Line != null) r.Set("Line", new[] { s.Plane.ToGlobal(Line.Point1), s.Plane.ToGlobal(Line.Point2) });
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            var k = RecordMapper.Find(r, "Line");
            var pts = k == null ? null : r.GetPoints(k);
            if (pts != null && pts.Count == 2) Line = new LineSegment(s.Plane.ToLocal(pts[0]), s.Plane.ToLocal(pts[1]));
        }

        internal override void MoveBy(Vector by)
        {
            if (Line != null) Line = new LineSegment(Line.Point1 + by, Line.Point2 + by);
        }
    }
}
