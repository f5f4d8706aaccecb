using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoldSymbol.Tests
{
    /// <summary>
    /// castunit.model: cast unit 10 with main beam 1 (6000 long along X, section 400 high), cast-unit drawing 100 with
    /// view 101 "TOP" (view X along the beam, view Y up) and view 102 "END"; symbol 103 in view 101 is tagged by an
    /// earlier run, symbol 104 is not. With the settings below a side symbol stands 20 (border) + 10 (height) beyond
    /// the outline: 200 + 30 = 230 above or below the beam's axis, 30 beyond its ends.
    /// </summary>
    public class MoldSymbolDefinerTests
    {
        const string Settings = "ProgramName=SymCastMoldSide\nNameOfTopView=TOP\nBorderDistanceOnCastSide=20\nBorderDistanceOnMoldSide=20\n" +
                                "SymbolOfCastside=xsteel@0\nSymbolOfCastsideHeight=10\nSymbolOfMoldside=xsteel@1\nSymbolOfMoldsideHeight=10\n" +
                                "DrawSymbolOnCastside=True\nDrawSymbolOnMoldside=True\nDrawMoldSideSymbolAroundElement=False\n" +
                                "MoldSideSymbolAroundElement=xsteel@2\n";

        static string Dir => Path.GetDirectoryName(typeof(MoldSymbolDefinerTests).Assembly.Location);
        static string ModelDir;
        static string SettingsFile => Path.Combine(ModelDir, SymCastMoldSideDefs.FileName);

        /// <summary>Opens a copy of the model with the beam's casting position (null: none) and, unless told not to, the settings above.</summary>
        static void Open(string casting = "0", string settings = Settings)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "011_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            string model = File.ReadAllText(Path.Combine(Dir, "castunit.model"))
                .Replace(" UDA:19166=0", casting == null ? "" : " UDA:19166=" + casting);
            File.WriteAllText(Path.Combine(ModelDir, "castunit.model"), model);
            if (settings != null) File.WriteAllText(SettingsFile, settings);
            Runner.Open(Path.Combine(ModelDir, "castunit.model"));
        }

        /// <summary>Constructs the definer as a DrawTools runner would and runs it on the active drawing.</summary>
        static MoldSymbolDefiner Run(bool save = true)
        {
            var handler = new DrawingHandler();
            var definer = new MoldSymbolDefiner(handler);
            definer.DoIt(handler.GetActiveDrawing(), save);
            return definer;
        }

        /// <summary>The symbols the runs placed (tagged with the program name), as "file@index x,y angle".</summary>
        static List<string> Placed() => DrawingStore.Current.Records
            .Where(r => r.Type == "DrawingSymbol" && r["UDA:UDA_PROGRAM_NAME"] == "SymCastMoldSide")
            .Select(r => r["view"] + ":" + (r["SymbolInfo.SymbolFile"] ?? "") + "@" + (r["SymbolInfo.SymbolIndex"] ?? "0") + " " +
                         string.Join(",", r["InsertionPoint"].Split(',').Take(2)) + " " + (r["Attributes.Angle"] ?? "0"))
            .ToList();

        static IEnumerable<string> Log(MoldSymbolDefiner d) => d.InformationLog.Items.Select(i => i.Kind + " " + i.Text);

        [Fact]
        public void SymbolsGoOnTheCastAndMoldSidesAndReplaceTheOldOnes()
        {
            Open("0");
            var definer = Run();

            Assert.Empty(Log(definer));
            // Cast up: the cast-side symbol above the beam's middle, the mold-side one below; only the TOP view gets them.
            Assert.Equal(new[] { "101:xsteel@0 3000,230 0", "101:xsteel@1 3000,-230 0" }, Placed());
            var store = DrawingStore.Current;
            Assert.Null(store[103]);
            Assert.Equal("mine", store[104]["SymbolInfo.SymbolFile"]);

            int before = store.Records.Count;
            Run();
            Assert.Equal(new[] { "101:xsteel@0 3000,230 0", "101:xsteel@1 3000,-230 0" }, Placed());
            Assert.Equal(before, store.Records.Count);
        }

        [Fact]
        public void ADrawingThatIsNotACastUnitDrawingIsLoggedAndLeftAlone()
        {
            Open();
            var handler = new DrawingHandler();
            var definer = new MoldSymbolDefiner(handler);
            var assemblyDrawing = handler.GetDrawings().Cast<Drawing>().OfType<AssemblyDrawing>().Single();

            definer.DoIt(assemblyDrawing, true);

            Assert.Equal(new[] { "Error 22376" }, Log(definer));
            Assert.Empty(DrawingStore.Current.Inserted);
            Assert.Equal(0, DrawingStore.Current.Commits);
        }

        [Fact]
        public void SavingPlacesTheViewsAndSavesTheActiveDrawing()
        {
            Open();
            int from = HostLog.Lines.Count;
            Run(save: true);
            Assert.Equal(1, DrawingStore.Current.Commits);
            // Views are placed after the TOP view and once more before the save.
            Assert.Equal(new[] { "place views", "place views", "save" },
                HostLog.Lines.Skip(from).Select(l => l.Substring(10, l.IndexOf(" Drawing", StringComparison.Ordinal) - 10)));

            Open();
            from = HostLog.Lines.Count;
            Run(save: false);
            Assert.Equal(2, Placed().Count);
            Assert.Equal(0, DrawingStore.Current.Commits);
            Assert.Empty(HostLog.Lines.Skip(from));
        }

        [Fact]
        public void ConstructingWritesTheSettingsFileAndItsValuesAreUsedNextRun()
        {
            Open(settings: null);
            Assert.False(File.Exists(SettingsFile));
            new MoldSymbolDefiner(new DrawingHandler());
            var current = SymCastMoldSideDefs.GetInstance();
            var lines = File.ReadAllLines(SettingsFile);
            Assert.Contains("NameOfTopView=" + current.NameOfTopView, lines);
            Assert.Contains("SymbolOfCastside=" + current.SymbolOfCastside, lines);
            Assert.Contains("BorderDistanceOnCastSide=" + current.BorderDistanceOnCastSide.ToString(CultureInfo.InvariantCulture), lines);
            Assert.Equal(12, lines.Length);

            File.WriteAllText(SettingsFile, Settings.Replace("BorderDistanceOnCastSide=20", "BorderDistanceOnCastSide=50")
                .Replace("SymbolOfCastside=xsteel@0", "SymbolOfCastside=cast@7").Replace("SymbolOfCastsideHeight=10", "SymbolOfCastsideHeight=5")
                .Replace("DrawSymbolOnMoldside=True", "DrawSymbolOnMoldside=False"));
            Run();
            // 200 + 50 + 5 above the axis; no mold-side symbol.
            Assert.Equal(new[] { "101:cast@7 3000,255 0" }, Placed());
            Assert.Contains("SymbolOfCastside=cast@7", File.ReadAllLines(SettingsFile));
        }

        [Theory]
        [InlineData("2", "101:xsteel@0 3000,-230 180", "101:xsteel@1 3000,230 180")]   // upside down
        [InlineData("3", "101:xsteel@0 -30,0 90", "101:xsteel@1 6030,0 90")]          // right to left
        [InlineData("4", "101:xsteel@0 6030,0 270", "101:xsteel@1 -30,0 270")]        // left to right
        [InlineData("1", "101:xsteel@0 3000,0 0", "101:xsteel@1 3000,0 0")]            // down: along view Z, both at the section origin
        public void TheCastingPositionChoosesTheSidesAndTheAngle(string casting, string cast, string mold)
        {
            Open(casting);
            Assert.Empty(Log(Run()));
            Assert.Equal(new[] { cast, mold }, Placed());
        }

        [Fact]
        public void WithoutACastingPositionTheCastSideIsUpAndAWarningIsLogged()
        {
            Open(casting: null);
            Assert.Equal(new[] { "Warning 22416" }, Log(Run()));
            Assert.Equal(new[] { "101:xsteel@0 3000,230 0", "101:xsteel@1 3000,-230 0" }, Placed());
        }

        [Fact]
        public void AroundTheElementTheEdgesNoRayCrossesGetTurnedSymbols()
        {
            Open("0", Settings.Replace("DrawMoldSideSymbolAroundElement=False", "DrawMoldSideSymbolAroundElement=True"));
            Run();
            // The two ends' middles, pushed 30 out from the section origin, turned away from the box centre.
            Assert.Equal(new[] { "101:xsteel@0 3000,230 0", "101:xsteel@1 3000,-230 0", "101:xsteel@2 -30,0 270", "101:xsteel@2 6030,0 90" },
                Placed().OrderBy(s => s, StringComparer.Ordinal));
        }
    }
}
