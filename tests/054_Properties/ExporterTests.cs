using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CS_GARVEFEN_Export_GALSANEX;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;
using Constants = CS_GARVEFEN_Export_GALSANEX.Constants;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Properties.Tests
{
    /// <summary>
    /// The exporter's pieces over welded.model opened as the runner opens it: a column (1, the root) with a cap plate
    /// (2) and a bracket (3) welded to it, a stiffener (4) welded to the bracket as the weld's main object and a rib (5)
    /// welded to the stiffener. NC files: nc/plates/P-2.nc1 (400 x 200 plate), nc/profiles/B-3.nc1, nc/all/P-4.nc1.
    /// </summary>
    public class ExporterTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(ExporterTests).Assembly.Location);
        static string XmlDir => Path.Combine(Dir, Constants.defaultFolderName);

        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly Dictionary<string, string> exportIds = new Dictionary<string, string>();
        readonly List<int> recolour = new List<int>();

        public ExporterTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            if (Directory.Exists(XmlDir)) Directory.Delete(XmlDir, true);
            Runner.Open(Path.Combine(Dir, "welded.model"));
            MainDialog.model = new Model();
            MainDialog.logFile = new ExportLog();
            MainDialog.plateFolder = Path.Combine(Dir, "nc", "plates");
            MainDialog.plateExtension = ".nc1";
            MainDialog.profileFolder = Path.Combine(Dir, "nc", "profiles");
            MainDialog.profileExtension = ".nc1";
            MainDialog.allNCFolders = new List<string> { Path.Combine(Dir, "nc", "all") };
            Constants.partCounter = 0;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        static Part Part(int id) => (Part)MainDialog.model.SelectModelObject(new Identifier(id));

        static void Near(Point expected, Point actual) => Assert.True(Distance.PointToPoint(expected, actual) < 0.001, $"expected {expected}, got {actual}");

        WeldedPartCollector Collect(out List<BaseWeld> rootWelds, out List<BaseWeld> moreWelds)
        {
            Dictionary<string, string> ids = exportIds;
            List<int> parts = recolour;
            rootWelds = null;
            moreWelds = new List<BaseWeld>();
            return new WeldedPartCollector(Part(1), ref ids, ref parts, ref rootWelds, ref moreWelds);
        }

        /// <summary>The export of the root's assembly: the collector's records, the root as the main part.</summary>
        ExportModel ExportOf(WeldedPartCollector collector)
        {
            var export = new ExportModel { creationDate = "2024-01-01", creatorName = "test", mainParentity = collector.RootPart };
            export.descriptions.description = collector.RootRecord;
            export.descriptions.childDescriptions.AddRange(collector.PrimaryRecords.Concat(collector.SecondaryRecords));
            return export;
        }

        /// <summary>While the action runs, every modal window that opens (the replace question) is answered; returns how many opened.</summary>
        static int Answering(bool yes, bool forAll, Action action)
        {
            int seen = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (modal == null) return;
                timer.Stop();
                seen++;
                Assert.IsType<ReplaceDialog>(modal);
                Field<CheckBox>(modal, "checkBox_useForAll").Checked = forAll;
                Field<Button>(modal, yes ? "buttonYes" : "buttonNo").PerformClick();
                timer.Start();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // Job 1: the welds are followed from the root: cap and bracket are welded to it (primary), the stiffener to the
        // bracket (it is the weld's main object, the bracket being written already) and the rib to the stiffener
        // (secondary). Every part gets the next export ID and is listed for recolouring; the root's welds and the
        // further welds come back in their own lists.
        [Fact]
        public void CollectorGivesTheWeldedPartsByLevel()
        {
            var collector = Collect(out var rootWelds, out var moreWelds);

            Assert.Equal("COLUMN", collector.RootRecord.PartName);
            Assert.Equal(Constants.leadType, collector.RootRecord.PartRole);
            Near(new Point(), collector.RootRecord.Origin);
            Assert.Equal(new[] { "CAP", "BRACKET" }, collector.PrimaryRecords.Select(r => r.PartName));
            Assert.Equal(new[] { "STIFFENER", "RIB" }, collector.SecondaryRecords.Select(r => r.PartName));
            Assert.All(collector.PrimaryRecords.Concat(collector.SecondaryRecords), r => Assert.Equal(Constants.attchType, r.PartRole));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, recolour);
            Assert.Equal(new[] { "00000001", "00000002", "00000003", "00000004", "00000005" }, new[] { "1", "2", "3", "4", "5" }.Select(id => exportIds[id]));
            Assert.Equal(new[] { 11, 12 }, rootWelds.Select(w => w.Identifier.ID));
            Assert.Equal(new[] { 13, 14 }, moreWelds.Select(w => w.Identifier.ID));
        }

        // A weld between two parts already written (cap and bracket) is met from each of them and listed once.
        [Fact]
        public void WeldBetweenWrittenPartsIsListedOnce()
        {
            var weld = new Weld { MainObject = Part(2), SecondaryObject = Part(3) };
            Assert.True(weld.Insert());

            Collect(out _, out var moreWelds);

            Assert.Single(moreWelds, w => w.Identifier.ID == weld.Identifier.ID);
        }

        // Job 2: the cap plate (position P-2, prefix P: name P_2, found as P-2.nc1 in the plate folder). Its NC contour
        // (400 x 200 from 0,0) matches the plate's section from its corner -150,-100 along global X and Y; the origin is
        // that corner on the plate's underside (3000 - 10 / 2).
        [Fact]
        public void PlateRecordHoldsItsPositionAndNcValues()
        {
            Dictionary<string, string> ids = exportIds;
            List<int> parts = recolour;
            var record = new PartExportItem(Part(2), ref ids, ref parts, false);

            Assert.Equal("00000001", record.ExportId);
            Assert.Equal("CAP", record.PartName);
            Assert.Equal(Constants.attchType, record.PartRole);
            Assert.Equal("P-2.nc1", record.FileName);
            Assert.Equal(Constants.PartDataType[0], record.DataType);
            Assert.Equal(new[] { "0,0", "400,0", "400,200", "0,200", "0,0" }, record.Outline.Points.Cast<Point>().Select(p => p.X + "," + p.Y));
            Near(new Point(-150, -100, 2995), record.Origin);
            Near(new Point(1, 0, 0), record.AxisX);
            Near(new Point(0, 1, 0), record.AxisY);
            Assert.Equal("00000001", ids["2"]);
            Assert.Equal(new[] { 2 }, parts);
        }

        // Job 3: an empty name gives the default file in the model folder (XML/export.xml, the hidden extension 13037
        // added by ExportPart). The file is created, but the document's element names are hidden numbers, which XmlWriter
        // refuses: the write stops at the root element and its catch logs an ERROR for the file and the main part.
        [Fact]
        public void ExportCreatesTheFileAndLogsItsEvent()
        {
            var exporter = new ModelFileExporter(MainDialog.model, ExportOf(Collect(out _, out _)), "", new PrivoRix());
            exporter.ExportPart(Part(1), "", 0);
            exporter.WriteXmlFile(new List<Constants.AttributeProperties>());

            string file = Path.Combine(XmlDir, "export.xml13037");
            Assert.True(File.Exists(file));
            var e = Assert.Single(MainDialog.logFile.events);
            Assert.Equal(Constants.eventTypes.ERROR, e.Key);
            Assert.StartsWith("export.xml13037" + "6822" + "10937" + "10940" + "12837" + "12857" + "1" + "8065", e.Value);
        }

        // Mistake: writing again to a file that exists asks; "No" leaves the file and writes a numbered copy (the last
        // four characters cut, as of ".xml", then 1 and the extension: the extension is the hidden 13037, five long).
        [Fact]
        public void ExistingFileAnsweredNoGetsANumberedCopy()
        {
            var exporter = new ModelFileExporter(MainDialog.model, ExportOf(Collect(out _, out _)), "", new PrivoRix());
            exporter.ExportPart(Part(1), "", 0);
            exporter.WriteXmlFile(new List<Constants.AttributeProperties>());

            Assert.Equal(1, Answering(false, false, () => exporter.WriteXmlFile(new List<Constants.AttributeProperties>())));

            Assert.Equal(new[] { "export.xml1113037", "export.xml13037" }, Directory.GetFiles(XmlDir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            Assert.Equal(2, MainDialog.logFile.events.Count);
        }

        // "Yes" with "use for all" answers once: the later writes replace the file without asking.
        [Fact]
        public void YesForAllReplacesWithoutAskingAgain()
        {
            var exporter = new ModelFileExporter(MainDialog.model, ExportOf(Collect(out _, out _)), "", new PrivoRix());
            exporter.ExportPart(Part(1), "", 0);
            exporter.WriteXmlFile(new List<Constants.AttributeProperties>());

            Assert.Equal(1, Answering(true, true, () =>
            {
                exporter.WriteXmlFile(new List<Constants.AttributeProperties>());
                exporter.WriteXmlFile(new List<Constants.AttributeProperties>());
            }));

            Assert.Equal(new[] { "export.xml13037" }, Directory.GetFiles(XmlDir).Select(Path.GetFileName));
            Assert.Equal(3, MainDialog.logFile.events.Count);
        }

        // The name: a bare name goes to the model's default folder; a mask (here the text W) names the file through
        // the hidden format 14139, which holds no place for it, so the file is "14139" with the extension.
        [Theory]
        [InlineData("walls.xml", "", "walls.xml13037")]
        [InlineData("", "btnText,W,null", "1413913037")]
        public void NameIsResolvedInTheDefaultFolderAndMasked(string name, string mask, string expected)
        {
            var exporter = new ModelFileExporter(MainDialog.model, ExportOf(Collect(out _, out _)), name, new PrivoRix());
            exporter.ExportPart(Part(1), mask, 0);
            exporter.WriteXmlFile(new List<Constants.AttributeProperties>());

            Assert.Equal(new[] { expected }, Directory.GetFiles(XmlDir).Select(Path.GetFileName));
        }

        // The NC search: the column's position A1-C1 loses the assembly position A1 and the prefix C (C1.nc1 in the
        // profile folder); the stiffener's P-4.nc1 stands only in the folder of all NC files; the rib's R-5 has none,
        // so it keeps no outline and its origin is its solid's minimum point, with the part's own axes.
        [Fact]
        public void NcFileIsSearchedByPositionNameInEveryFolder()
        {
            var collector = Collect(out _, out _);
            var stiffener = collector.SecondaryRecords[0];
            var rib = collector.SecondaryRecords[1];

            Assert.Equal("C1.nc1", collector.RootRecord.FileName);
            Assert.Equal("P-4.nc1", stiffener.FileName);
            Assert.Equal(5, stiffener.Outline.Points.Count);
            Assert.Equal("", rib.FileName);
            Assert.Null(rib.Outline);
            Near(Part(5).GetSolid().MinimumPoint, rib.Origin);
            Near(Part(5).GetCoordinateSystem().AxisX.GetNormal(), rib.AxisX);
        }
    }
}
