using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelnovel.Tests
{
    /// <summary>
    /// outline.model: beam 1 HEA200 (200 wide) from 0,0,0 to 4000,0,0; L-shaped plate 2 in the XY plane (notch at the
    /// upper left); vertical gable plate 3 in the XZ plane (0..1000, eaves 600, ridge 500,0,900); polybeam 4 along
    /// 0,0,0 / 1000,0,0 / 1000,0,1000; L-shaped plate 5 with its notch at the upper right; vertical plate 6 of no
    /// thickness; beam 7 HEA200 from 0,0,0 to 3000,0,0 rolled 30 degrees; assembly 10.
    /// </summary>
    public class GetProjectedShapeTests
    {
        static string Dir => Path.GetDirectoryName(typeof(GetProjectedShapeTests).Assembly.Location);

        public GetProjectedShapeTests()
        {
            Runner.Open(Path.Combine(Dir, "outline.model"));
        }

        static Part PartOf(int id) => (Part)new Model().SelectModelObject(new Identifier(id));

        /// <summary>A polygon's points as "x,y,z;x,y,z..." (rounded to 0.01).</summary>
        static string Text(Polygon polygon) =>
            string.Join(";", polygon.Points.Cast<Point>().Select(p => string.Join(",",
                new[] { p.X, p.Y, p.Z }.Select(v => (System.Math.Round(v, 2) + 0.0).ToString(CultureInfo.InvariantCulture)))));

        [Fact]
        public void OutlineInTheWorkPlane()
        {
            var shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(PartOf(1), ref shapes));
            // The flange width across, the length along: one rectangle; the end and side faces add no edges.
            Assert.Equal(new[] { "0,100,0;4000,100,0;4000,-100,0;0,-100,0" }, shapes.Select(Text));

            // Rolled, its flanges cross in plan: still one outline, walked clockwise round the outside.
            shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(PartOf(7), ref shapes));
            Assert.Equal(new[] { "0,134.1,0;3000,134.1,0;3000,-134.1,0;0,-134.1,0" }, shapes.Select(Text));

            shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(PartOf(2), ref shapes));
            // Top and bottom faces give the same outline once; the inner corner of the L is kept.
            Assert.Equal(new[] { "1500,1500,0;2000,1500,0;2000,0,0;0,0,0;0,500,0;1500,500,0" }, shapes.Select(Text));
        }

        [Fact]
        public void OutlineInAGivenSystem()
        {
            var model = new Model();
            var plate = PartOf(3);
            var contour = "0,0,0;1000,0,0;1000,0,600;500,0,900;0,0,600";

            // Seen from above the plate is a 10 thick strip; seen from its own system it is its gable.
            var shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(plate, ref shapes));
            Assert.Equal(new[] { "0,5,0;1000,5,0;1000,-5,0;0,-5,0" }, shapes.Select(Text));
            shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(plate, plate.GetCoordinateSystem(), ref shapes));
            Assert.Equal(new[] { contour }, shapes.Select(Text));

            // The Identifier overload with a system given in the caller's plane: the points come back in that plane.
            var handler = model.GetWorkPlaneHandler();
            handler.SetCurrentTransformationPlane(new TransformationPlane(new Point(100, 0, 50), new Vector(1, 0, 0), new Vector(0, 1, 0)));
            var front = new CoordinateSystem(new Point(-100, 0, -50), new Vector(1, 0, 0), new Vector(0, 0, 1));
            shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(new Identifier(3), front, ref shapes));
            Assert.Equal(new[] { "-100,0,550;400,0,850;900,0,550;900,0,-50;-100,0,-50" }, shapes.Select(Text));
            // SetPlane.End gives the caller's plane back.
            Assert.Equal(100, handler.GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(new Point()).X, 6);
            handler.SetCurrentTransformationPlane(new TransformationPlane());
        }

        [Fact]
        public void AnObjectThatIsNotAPartGivesFalse()
        {
            var shapes = new List<Polygon>();
            Assert.False(GetProjectedShape.GetShape(new Identifier(10), ref shapes));
            Assert.False(GetProjectedShape.GetShape(new Identifier(10), new CoordinateSystem(), ref shapes));
            Assert.Empty(shapes);
        }

        [Fact]
        public void PolyBeamFallsBackToItsCentreLine()
        {
            // The polybeam's solid is one box per segment; in plan the rising last box lies on the first and the walk
            // finds no way round, so the result is its centre line in the plane (the rising segment flattened to a
            // point), as one open polygon.
            var shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(PartOf(4), ref shapes));
            Assert.Equal(new[] { "0,0,0;1000,0,0;1000,0,0" }, shapes.Select(Text));
        }

        [Fact]
        public void ANotchRightAfterTheSecondEdgeIsFollowed()
        {
            // After the bottom edge and the right end no hull edge goes on, so the walk turns into the notch; the
            // reversed copies of the edges it skipped are not counted, and the closing check waits.
            var shapes = new List<Polygon>();
            Assert.True(GetProjectedShape.GetShape(PartOf(5), ref shapes));
            Assert.Equal(new[] { "0,1500,0;500,1500,0;500,500,0;2000,500,0;2000,0,0;0,0,0" }, shapes.Select(Text));
        }

        [Fact]
        public void AnyOtherPartWithoutAnOutlineGivesFalse()
        {
            // Seen from above the plate of no thickness is a bare line: the walk finds no way round it, and only a
            // polybeam falls back to its centre line.
            var shapes = new List<Polygon>();
            Assert.False(GetProjectedShape.GetShape(PartOf(6), ref shapes));
            Assert.Empty(shapes);
        }
    }
}
