// Stand-in for the host CAD program's API: a part along a polyline of contour points.
namespace Tekla.Structures.Model
{
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class PolyBeam : Part
    {
        public enum PolyBeamTypeEnum { BEAM, COLUMN }

        public Contour Contour { get; set; } = new Contour();
        public PolyBeamTypeEnum Type { get; set; } = PolyBeamTypeEnum.BEAM;

        public PolyBeam() { }
        public PolyBeam(PolyBeamTypeEnum type) { Type = type; }

        public bool AddContourPoint(ContourPoint point) { Contour.AddContourPoint(point); return true; }

        /// <summary>One box per segment (chamfers are not rounded).</summary>
        internal override PartShape Shape(Frame plane)
        {
            var pts = (Contour ?? new Contour()).Points.Select(plane.ToGlobal).ToList();
            double h, w;
            PartGeometry.Size(Profile == null ? "" : Profile.ProfileString, out h, out w);
            var sh = new PartShape { Frame = pts.Count > 1 ? PartGeometry.BeamFrame(pts[0], pts[1]) : new Frame(), Height = h, Width = w };
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                var f = PartGeometry.BeamFrame(pts[i], pts[i + 1]);
                Vector hDir, wDir, shift;
                PartGeometry.Section(f, Position, h, w, out hDir, out wDir, out shift);
                var along = new Vector(pts[i + 1] - pts[i]);
                sh.Faces.AddRange(PartGeometry.BoxFaces(PartGeometry.Rectangle(pts[i] + shift, hDir, wDir, h, w), along));
                sh.Length += along.GetLength();
                if (i == 0) sh.CenterLine.Add(pts[i] + shift);
                sh.CenterLine.Add(pts[i + 1] + shift);
            }
            sh.Volume = sh.Length * h * w;
            sh.ReferenceLine = pts;
            return sh;
        }
    }
}
