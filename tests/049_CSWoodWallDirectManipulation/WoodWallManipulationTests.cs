using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CS_Wood_Wall_Direct_Manipulation;
using Tekla.BIM.DirectManipulation.Features;
using Tekla.BIM.DirectManipulation.Services.Interaction;
using Tekla.BIM.DirectManipulation.Services.Manipulators;
using Tekla.Common.Geometry;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Wood_Wall_Direct_Manipulation.Tests
{
    /// <summary>
    /// wall.model: component 5 (number 90000057) with input end of length edge 5000,2000,0, corner 1000,2000,0, end of
    /// height edge 1000,2000,2400: 4000 long along global X, 2400 high along global Z.
    /// </summary>
    public class WoodWallManipulationTests
    {
        static string Dir => Path.GetDirectoryName(typeof(WoodWallManipulationTests).Assembly.Location);
        static string ModelPath;

        static FeatureActivationEventArgs Activate(string model)
        {
            string dir = Path.Combine(Path.GetTempPath(), "049_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ModelPath = Path.Combine(dir, model);
            File.Copy(Path.Combine(Dir, model), ModelPath);
            Runner.Open(ModelPath);
            return new ModifyFeature().Activate();
        }

        static Manipulator Wall(FeatureActivationEventArgs args) => Assert.Single(args.Connection.ManipulatorManager.Manipulators);

        /// <summary>The length dimension (first) and the height dimension (second).</summary>
        static LinearDimensionManipulator[] Dimensions(Manipulator m) => m.ManipulatorManager.Manipulators.Cast<LinearDimensionManipulator>().ToArray();

        static double Length(Segment3 s) => Math.Round(Math.Sqrt(Sq(s.PositiveEnd.X - s.NegativeEnd.X) + Sq(s.PositiveEnd.Y - s.NegativeEnd.Y) + Sq(s.PositiveEnd.Z - s.NegativeEnd.Z)), 6);
        static double Sq(double v) => v * v;
        static string P(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "{0:0.###},{1:0.###},{2:0.###}", v.X, v.Y, v.Z);
        static string Empty => ((double)int.MinValue).ToString("0.0", CultureInfo.InvariantCulture);

        [Fact]
        public void HandlesShowTheWallsLengthAndHeight()
        {
            var wall = Wall(Activate("wall.model"));
            var handles = wall.HandleInteractor.Handles;
            Assert.Equal(2, handles.Count);
            Assert.Equal(new[] { 4000.0, 2400.0 }, handles.Select(h => Length(h.Segment)));
            Assert.Equal("1000,2000,0", P(handles[0].Segment.NegativeEnd));
            Assert.Equal("5000,2000,0", P(handles[0].Segment.PositiveEnd));
            Assert.Equal("1000,2000,2400", P(handles[1].Segment.PositiveEnd));
            Assert.Equal(new[] { 4000.0, 2400.0 }, Dimensions(wall).Select(d => Math.Round(d.Measure, 6)));
            Assert.All(Dimensions(wall), d => Assert.Equal("1000,2000,0", P(d.StartPoint.Location)));
        }

        [Fact]
        public void DraggingTheLengthHandleWritesTheNewInputAndResetsOverrides()
        {
            var wall = Wall(Activate("wall.model"));
            int commits = ModelStore.Current.Commits;
            // The length edge's handle is held to the plane square to the edge: the 300 along it is dropped, the edge
            // is lifted 500 and the height edge goes with it, joined at the corner.
            wall.HandleInteractor.Handles[0].Drag(new Vector3(300, 0, 500));
            Assert.Equal(commits + 1, ModelStore.Current.Commits);
            Runner.Commit();
            Assert.Contains(5, ModelStore.Current.Modified);
            var record = ModelStore.Current[5];
            Assert.Equal("point:5000,2000,500|point:1000,2000,500|point:1000,2000,2900", record["Input"]);
            Assert.Equal(Empty, record["ATTR:19096"]);
            Assert.Equal(Empty, record["ATTR:19175"]);
            Runner.Save();
            string line = File.ReadAllLines(ModelPath).Single(l => l.StartsWith("Component"));
            Assert.Contains("Input=point:5000,2000,500|point:1000,2000,500|point:1000,2000,2900", line);
            Assert.Contains("ATTR:19096=" + Empty, line);
            Assert.Contains("ATTR:19175=" + Empty, line);
        }

        [Fact]
        public void DraggingTheHeightHandleCarriesTheLengthEdge()
        {
            var wall = Wall(Activate("wall.model"));
            // The height edge moves only square to itself: 700 along the wall, the 100 up is dropped.
            wall.HandleInteractor.Handles[1].Drag(new Vector3(700, 0, 100));
            Assert.Equal("point:5700,2000,0|point:1700,2000,0|point:1700,2000,2400", ModelStore.Current[5]["Input"]);
        }

        [Fact]
        public void SettingTheLengthMeasureMovesTheLengthEndOnly()
        {
            var wall = Wall(Activate("wall.model"));
            Dimensions(wall)[0].SetMeasure(3000);
            Assert.Equal("point:4000,2000,0|point:1000,2000,0|point:1000,2000,2400", ModelStore.Current[5]["Input"]);
            Assert.Equal(Empty, ModelStore.Current[5]["ATTR:19175"]);
            Assert.Equal(new[] { 3000.0, 2400.0 }, Dimensions(wall).Select(d => Math.Round(d.Measure, 6)));
            // Each handle stays on its own edge: the length handle on the shortened length edge.
            Assert.Equal("4000,2000,0", P(wall.HandleInteractor.Handles[0].Segment.PositiveEnd));
            Assert.Equal("1000,2000,2400", P(wall.HandleInteractor.Handles[1].Segment.PositiveEnd));
        }

        [Fact]
        public void StoredHeightOverridesTheThirdPointAndDefLengthDoesNot()
        {
            var wall = Wall(Activate("override.model"));
            Assert.Equal(new[] { 4000.0, 3000.0 }, Dimensions(wall).Select(d => Math.Round(d.Measure, 6)));
            Assert.Equal("1000,2000,3000", P(wall.HandleInteractor.Handles[1].Segment.PositiveEnd));
            Assert.Equal("5000,2000,0", P(wall.HandleInteractor.Handles[0].Segment.PositiveEnd));
        }

        [Fact]
        public void StoredLengthMovesTheLengthEndOnly()
        {
            var wall = Wall(Activate("length.model"));
            Assert.Equal(new[] { 3000.0, 2400.0 }, Dimensions(wall).Select(d => Math.Round(d.Measure, 6)));
            Assert.Equal("1000,2000,0", P(wall.HandleInteractor.Handles[0].Segment.NegativeEnd));
            Assert.Equal("4000,2000,0", P(wall.HandleInteractor.Handles[0].Segment.PositiveEnd));
            Assert.Equal("1000,2000,2400", P(wall.HandleInteractor.Handles[1].Segment.PositiveEnd));
        }

        [Fact]
        public void OtherComponentDoesNotActivate()
        {
            Assert.Null(Activate("other.model"));
        }

        [Fact]
        public void WallWithTwoInputPointsAttachesNothing()
        {
            var args = Activate("short.model");
            Assert.NotNull(args);
            Assert.Empty(args.Connection.ManipulatorManager.Manipulators);
            Assert.Empty(ModelStore.Current.Modified);
        }
    }
}
