using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Exchange_Coordinate_Points_m003.Tests
{
    /// <summary>
    /// The tool window opened behind the licence check the way the runner's `form` step creates it, shown over the host
    /// window as Main shows it; then the two library pieces nobody calls.
    /// </summary>
    public class ExchangeCoordinatePointsTests
    {
        static string Dir => Path.GetDirectoryName(typeof(ExchangeCoordinatePointsTests).Assembly.Location);

        [Fact]
        public void StartOpensForm1OverTheHostWindow()
        {
            Runner.Open(Path.Combine(Dir, "points.model"));
            var form = Runner.CreateForm(typeof(AllOk).Assembly.Location, "CS_Exchange_Coordinate_Points_m003.Form1");
            try
            {
                Assert.IsType<Form1>(form);
                form.Show(TeklaStructures.MainWindow);
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal("CS Exchange Coordinate Points", form.Text);
            }
            finally { form.Close(); form.Dispose(); }
        }

        [Fact]
        public void AllOkStartsDone()
        {
            Assert.True(new AllOk().allDone);
        }

        [Theory]
        [InlineData(null, 0u)]
        [InlineData("", 2166136261u)]
        [InlineData("a", 0xE40C292Cu)]
        [InlineData("foobar", 0xBF9CF968u)]
        public void HasherGivesTheFnv1aValue(string value, uint expected)
        {
            Assert.Equal(expected, Fnv1aHasher.ComputeHash(value));
        }

        [Fact]
        public void HasherTakesWholeUtf16CodeUnitsNotBytes()
        {
            // "€" is the one code unit 0x20AC: one xor-multiply step with the whole unit (its UTF-8 bytes would give 0x298F832B).
            Assert.Equal(unchecked((2166136261u ^ 0x20ACu) * 16777619u), Fnv1aHasher.ComputeHash("\u20AC"));
            Assert.Equal(0xA93E2C4Bu, Fnv1aHasher.ComputeHash("\u20AC"));
        }
    }
}
