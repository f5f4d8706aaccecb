using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CS_Saw_Report_SOLROVEL;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using Point = Tekla.Structures.Geometry3d.Point;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SawReport.Tests
{
    /// <summary>beam.model opened as the host opens it; the work plane is the beam's own (X along, Y height, Z width).</summary>
    static class Beam1
    {
        public static Solid Open()
        {
            Runner.Open(Path.Combine(Path.GetDirectoryName(typeof(Beam1).Assembly.Location), "beam.model"));
            var model = new Model();
            var beam = (Beam)model.SelectModelObject(new Tekla.Structures.Identifier(1));
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(beam.GetCoordinateSystem()));
            return beam.GetSolid();
        }

        /// <summary>The outer loop of the solid's face whose normal passes the test.</summary>
        public static List<Point> Face(Solid solid, Func<Vector, bool> normal)
        {
            var faces = solid.GetFaceEnumerator();
            while (faces.MoveNext())
            {
                if (!normal(faces.Current.Normal)) continue;
                var loops = faces.Current.GetLoopEnumerator();
                loops.MoveNext();
                var points = new List<Point>();
                var vertices = loops.Current.GetVertexEnumerator();
                while (vertices.MoveNext()) points.Add(new Point(vertices.Current));
                return points;
            }
            return null;
        }
    }

    public class PictureTests : IDisposable
    {
        static readonly List<PictureContentPurposeType> PartView = new List<PictureContentPurposeType> { PictureContentPurposeType.PartView };
        readonly GraphicExporter exporter = GraphicExporter.GetInstance();
        readonly string dir = Path.Combine(Path.GetTempPath(), "saw048_" + Guid.NewGuid().ToString("N"));

        public PictureTests()
        {
            Directory.CreateDirectory(dir);
            exporter.Reset();
            exporter.ExportDirectory = dir;
        }

        public void Dispose()
        {
            exporter.Reset();
            Directory.Delete(dir, true);
        }

        GraphicInterpreter Interpreter(ViewScanType view, string position)
        {
            var interpreter = new GraphicInterpreter();
            interpreter.AssignGraphicInfoLabel(new GraphicInfoLabel { ViewType = view, PartSide = PartSideTypes.End, PartPositionNumber = position });
            exporter.AddGraphicInterpreterToExportList(interpreter);
            return exporter.GetGraphicInterpreter(view, PartSideTypes.End, position);
        }

        static Bitmap Read(string file)
        {
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>Colours are compared per channel within 60, in case the picture is saved through a lossy encoder.</summary>
        static void Near(Color want, Color got)
        {
            Assert.True(Math.Abs(want.R - got.R) < 60 && Math.Abs(want.G - got.G) < 60 && Math.Abs(want.B - got.B) < 60, "want " + want + ", got " + got);
        }

        static void Square(GraphicInterpreter interpreter, double x0, double y0, double x1, double y1)
        {
            interpreter.DrawFillPolygon(Brushes.Blue, new List<Point> { new Point(x0, y0, 0), new Point(x1, y0, 0), new Point(x1, y1, 0), new Point(x0, y1, 0) }, PartView);
        }

        // The front side of the beam (its +Z face, 2000 x 200 with the cut corner) into 810 x 90: 800 x 80 inside the
        // 5 pixel margin, so model (X, Y) lands at pixel (5 + 0.4 X, 5 + 0.4 (100 - Y)).
        [Fact]
        public void PictureOfTheBeamsFrontSideIsSavedAndRemoved()
        {
            var solid = Beam1.Open();
            var side = Beam1.Face(solid, n => n.Z > 0.9);
            var interpreter = Interpreter(ViewScanType.Front, "P1");
            Assert.NotNull(interpreter);

            interpreter.DrawFillPolygon(Brushes.Blue, side, PartView);
            interpreter.DrawLine(new Pen(Color.Red, 3), new Point(2000, 100, 0), new Point(1800, -100, 0), PartView);
            interpreter.DrawSimpleArrow(new Pen(Color.Lime, 3), new Point(1000, -100, 0), new Point(1000, 100, 0), 10, 6, PartView);
            interpreter.DrawFillCircle(Brushes.Red, 300, 0, 4, PartView);
            interpreter.DrawString("45" + NStr.T(51), new Font(FontFamily.GenericSansSerif, 8), Brushes.Black, new Point(1500, 50, 0), new StringFormat(), PartView);
            interpreter.DrawArc(new Pen(Color.Black), new Rectangle(1700, -50, 100, 100), 0, 90, PartView);
            // Another purpose's item is neither drawn nor counted in this picture's area.
            interpreter.DrawLine(new Pen(Color.Black, 5), new Point(-5000, -5000, 0), new Point(5000, 5000, 0), new List<PictureContentPurposeType> { PictureContentPurposeType.SawCutDetail });

            exporter.ExportImages(new List<ViewScanType> { ViewScanType.Front }, PictureContentPurposeType.PartView, PicturePlacingPartinenceType.REPORT_FILE, 810, 90, "saw_");

            string file = Path.Combine(dir, "saw_Front_End_P1.jpg");
            Assert.True(File.Exists(file));
            using (var picture = Read(file))
            {
                Assert.Equal(new Size(810, 90), picture.Size);
                Near(Color.Blue, picture.GetPixel(205, 45));     // (500, 0) inside the side
                Near(Color.Red, picture.GetPixel(765, 45));      // (1900, 0) on the saw edge
                Near(Color.Red, picture.GetPixel(125, 45));      // the dot at (300, 0)
                Near(Color.Lime, picture.GetPixel(405, 60));     // the arrow at X 1000
                Near(Color.White, picture.GetPixel(785, 77));    // (1950, -80) cut away
                Near(Color.White, picture.GetPixel(2, 2));       // margin
                Near(Color.Blue, picture.GetPixel(45, 45));      // (100, 0): the other purpose's line is not drawn over it
            }

            exporter.RemoveTemporaryImageFilesFromExportDirectory();
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void OnlyAskedViewsAreExportedAndOnlyReportPicturesAreRemoved()
        {
            Square(Interpreter(ViewScanType.Front, "P1"), 0, 0, 100, 100);
            Square(Interpreter(ViewScanType.Top, "P1"), 0, 0, 100, 100);
            exporter.AddGraphicInterpreterToExportList(null);

            exporter.ExportImages(new List<ViewScanType> { ViewScanType.Front }, PictureContentPurposeType.PartView, PicturePlacingPartinenceType.PROJECT_DIRECTORY, 50, 50, "p_");
            exporter.RemoveTemporaryImageFilesFromExportDirectory();

            Assert.Equal(new[] { Path.Combine(dir, "p_Front_End_P1.jpg") }, Directory.GetFiles(dir));
        }

        [Fact]
        public void WithoutExportDirectoryNothingIsWritten()
        {
            var interpreter = Interpreter(ViewScanType.Front, "P1");
            Square(interpreter, 0, 0, 100, 100);
            exporter.ExportDirectory = null;

            using (var bitmap = new Bitmap(20, 20))
                Assert.Equal("", exporter.StoreImageToProjectDirectory(bitmap, interpreter, PictureContentPurposeType.PartView, "p_"));
            exporter.ExportImages(new List<ViewScanType> { ViewScanType.Front }, PictureContentPurposeType.PartView, PicturePlacingPartinenceType.REPORT_FILE, 50, 50, "p_");

            Assert.Empty(Directory.GetFiles(dir));
        }

        // A profile view is fitted into a square of the picture height, aspect kept: the 100 x 200 section into
        // 90 x 90 is scaled by 0.45, so it covers pixels 5..50 across and 5..95 down.
        [Fact]
        public void ProfileViewKeepsTheAspectRatio()
        {
            Square(Interpreter(ViewScanType.Profile, "P1"), -50, -100, 50, 100);
            exporter.ExportImages(new List<ViewScanType> { ViewScanType.Profile }, PictureContentPurposeType.PartView, PicturePlacingPartinenceType.REPORT_FILE, 300, 100, "p_");

            using (var picture = Read(Path.Combine(dir, "p_Profile_End_P1.jpg")))
            {
                Near(Color.Blue, picture.GetPixel(27, 50));
                Near(Color.White, picture.GetPixel(75, 50));
            }
        }

        // An arc's rectangle is scaled with the rest: a circle in the 100 x 100 area (marked by two invisible points)
        // drawn into 210 x 210 fills pixels 5..205.
        [Fact]
        public void ArcIsScaledWithTheArea()
        {
            var interpreter = Interpreter(ViewScanType.Front, "P1");
            interpreter.DrawInvisiblePoint(new Point(0, 0, 0), PartView);
            interpreter.DrawInvisiblePoint(new Point(100, 100, 0), PartView);
            interpreter.DrawArc(new Pen(Color.Red, 3), new Rectangle(0, 0, 100, 100), 0, 360, PartView);

            exporter.ExportImages(new List<ViewScanType> { ViewScanType.Front }, PictureContentPurposeType.PartView, PicturePlacingPartinenceType.REPORT_FILE, 210, 210, "p_");

            using (var picture = Read(Path.Combine(dir, "p_Front_End_P1.jpg")))
            {
                Near(Color.Red, picture.GetPixel(6, 105));
                Near(Color.Red, picture.GetPixel(105, 6));
                Near(Color.Red, picture.GetPixel(204, 105));
                Near(Color.White, picture.GetPixel(105, 105));
            }
        }

        // A picture of a purpose with no items leaves the other purposes' items as they are.
        [Fact]
        public void PictureOfAnEmptyPurposeLeavesTheOtherItemsTheirSize()
        {
            Square(Interpreter(ViewScanType.Front, "P1"), 0, 0, 100, 100);
            foreach (var purpose in new[] { PictureContentPurposeType.SawCutDetail, PictureContentPurposeType.PartView })
                exporter.ExportImages(new List<ViewScanType> { ViewScanType.Front }, purpose, PicturePlacingPartinenceType.REPORT_FILE, 50, 50, purpose + "_");

            using (var picture = Read(Path.Combine(dir, "PartView_Front_End_P1.jpg")))
                Near(Color.Blue, picture.GetPixel(25, 25));
        }
    }

    public class SawEdgeTests
    {
        static EdgeDimension Edge(PartSideTypes side, Point p1, Point p2, List<Point> face)
        {
            var edge = new EdgeDimension(side, 1);
            edge.PartEdge = new DimensionedSegment { EdgeSegment = new LineSegment(p1, p2) };
            edge.EdgeFace = face;
            return edge;
        }

        static void At(Point want, Point got)
        {
            Assert.Equal(new[] { want.X, want.Y, want.Z }, new[] { Math.Round(got.X, 3), Math.Round(got.Y, 3), Math.Round(got.Z, 3) });
        }

        // The cut plane through (1900, 0) at 45 degrees: the end face runs from the top at X 2000 to the underside
        // at X 1800. The part's virtual end is its top end corner.
        [Fact]
        public void SawEdgeAndAngleOfTheCutEnd()
        {
            var solid = Beam1.Open();
            var endFace = Beam1.Face(solid, n => n.X > 0.1 && n.Y < -0.1);
            Point top = new Point(2000, 100, 0), bottom = new Point(1800, -100, 0);
            var edge = Edge(PartSideTypes.End, new Point(top), new Point(bottom), endFace);

            edge.CountSawEdgePoints(solid, new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, 0), new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, 0));

            Assert.True(edge.SawEdge.IsValid());
            At(top, edge.SawEdge.EdgeSegment.Point1);
            At(bottom, edge.SawEdge.EdgeSegment.Point2);
            double length = Distance.PointToPoint(top, bottom);
            edge.CutLength = edge.SawEdge.EdgeSegment.Length();
            Assert.Equal(Math.Round(length).ToString(System.Globalization.CultureInfo.InvariantCulture), edge.CutLengthString);

            var along = new Vector(edge.SawEdge.EdgeSegment.Point1 - edge.SawEdge.EdgeSegment.Point2);
            var angle = new AngleCutRepresentationAttribute { AngleValue = Math.Atan2(along.X, along.Y) * 180 / Math.PI, BevelInclinationMarkType = BevelInclinationMarkType.Down };
            edge.AngleCutRepresentationAttributes.Add(angle);
            Assert.Equal("45", edge.AngleCutRepresentationAttributes[0].GetAngleValueString());
            Assert.Equal("45" + "51", edge.AngleCutRepresentationAttributes[0].GetAngleValueStringWithDegree());
        }

        // An inner line parallel to the cut is replaced by the end face's edge lying beyond it at the end side.
        [Fact]
        public void FaceEdgeBeyondThePartEdgeIsTaken()
        {
            var solid = Beam1.Open();
            var endFace = Beam1.Face(solid, n => n.X > 0.1 && n.Y < -0.1);
            var edge = Edge(PartSideTypes.End, new Point(1950, 100, 0), new Point(1750, -100, 0), endFace);

            edge.CountSawEdgePoints(solid, new Point(0, 100, 0), new Point(2000, 100, 0));

            At(new Point(2000, 100, 0), edge.SawEdge.EdgeSegment.Point1);
            At(new Point(1800, -100, 50), edge.SawEdge.EdgeSegment.Point2);
        }

        // A part edge in the top plane never meets the top/bottom planes: its end further from the virtual end is taken.
        [Fact]
        public void PartEdgeInTheTopPlaneEndsAtItsFarEnd()
        {
            var solid = Beam1.Open();
            var topFace = Beam1.Face(solid, n => n.Y > 0.9);
            var edge = Edge(PartSideTypes.End, new Point(1900, 100, 0), new Point(2000, 100, 0), topFace);

            edge.CountSawEdgePoints(solid, new Point(0, 100, 0), new Point(2000, 100, 0));

            At(new Point(2000, 100, 0), edge.SawEdge.EdgeSegment.Point1);
            At(new Point(1900, 100, 0), edge.SawEdge.EdgeSegment.Point2);
        }

        [Fact]
        public void MissingFaceGivesNoSawEdgeAndInvalidNotchesAreDropped()
        {
            var solid = Beam1.Open();
            var edge = Edge(PartSideTypes.Start, new Point(0, 100, 0), new Point(0, -100, 0), null);

            edge.CountSawEdgePoints(solid, new Point(0, 100, 0), new Point(2000, 100, 0));
            edge.AssignNotch(null);
            edge.AssignNotch(new Notch { Validity = false });
            Assert.Null(edge.SawEdge);
            Assert.False(edge.HasNothes);

            edge.AssignNotch(new Notch { Validity = true });
            Assert.True(edge.HasNothes);
        }
    }
}
