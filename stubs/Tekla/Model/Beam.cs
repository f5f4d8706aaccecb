// Stand-in for the host CAD program's API: a straight part from StartPoint to EndPoint.
namespace Tekla.Structures.Model
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class Beam : Part
    {
        public enum BeamTypeEnum { BEAM, PANEL, SLAB, COLUMN, STRIP_FOOTING, PAD_FOOTING }

        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        public Offset StartPointOffset { get; set; } = new Offset();
        public Offset EndPointOffset { get; set; } = new Offset();
        public BeamTypeEnum Type { get; set; } = BeamTypeEnum.BEAM;

        public Beam() { }
        public Beam(BeamTypeEnum type) { Type = type; }
        public Beam(Point startPoint, Point endPoint) { StartPoint = new Point(startPoint); EndPoint = new Point(endPoint); }

        /// <summary>A box: the profile's section (turned and shifted by Position) swept from start to end (with the end offsets).</summary>
        internal override PartShape Shape(Frame plane) { return Box(this, StartPoint, EndPoint, StartPointOffset, EndPointOffset, plane); }

        internal static PartShape Box(Part part, Point startPoint, Point endPoint, Offset startOffset, Offset endOffset, Frame plane)
        {
            Point s = plane.ToGlobal(startPoint ?? new Point()), e = plane.ToGlobal(endPoint ?? new Point());
            var f = PartGeometry.BeamFrame(s, e);
            s = PartGeometry.Offset(s, f, startOffset);
            e = PartGeometry.Offset(e, f, endOffset);
            double h, w;
            PartGeometry.Size(part.Profile == null ? "" : part.Profile.ProfileString, out h, out w);
            Vector hDir, wDir, shift;
            PartGeometry.Section(f, part.Position, h, w, out hDir, out wDir, out shift);
            var along = new Vector(e - s);
            // a profile whose catalog line has a section outline is swept as that outline
            var outline = PartGeometry.Outline(part.Profile == null ? "" : part.Profile.ProfileString, s + shift, hDir, wDir);
            return new PartShape
            {
                Frame = PartGeometry.BeamFrame(s, e),
                Contour = outline ?? PartGeometry.Rectangle(s + shift, hDir, wDir, h, w),
                Extrusion = along,
                Length = along.GetLength(), Height = h, Width = w,
                Volume = along.GetLength() * (outline == null ? h * w : PartGeometry.Area(outline, PartGeometry.Normal(outline))),
                CenterLine = new List<Point> { s + shift, e + shift },
                ReferenceLine = new List<Point> { plane.ToGlobal(startPoint ?? new Point()), plane.ToGlobal(endPoint ?? new Point()) }
            };
        }
    }
}
