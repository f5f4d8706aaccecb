using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Tekla.Structures.Host;
using TeklaHost;
using WeldeVex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeldeVex.Tests
{
    /// <summary>
    /// The library as a wall tool would call it: the wall-type workbook read by ReadExcelFile, the selected walls
    /// collected by CreateWall.GetWallTypeFromUDA and one wall component per wall built by CreateWall.CallM055,
    /// over models opened and committed by the runner.
    /// </summary>
    public class WeldeVexTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(WeldeVexTests).Assembly.Location);

        static string[] Row(params object[] cells) => cells.Select(c => Convert.ToString(c, CultureInfo.InvariantCulture)).ToArray();

        static string[] Group(int count, Func<int, object> cell) => Enumerable.Range(0, count).Select(i => Convert.ToString(cell(i), CultureInfo.InvariantCulture)).ToArray();

        static string[] Concat(params string[][] parts) => parts.SelectMany(p => p).ToArray();

        /// <summary>The seven sheets: boards, frames, frame options, profiles, plates, insulation, resistances.
        /// Column A holds a row number (the resistances sheet has none), column B the wall type.</summary>
        static readonly string[][][] Sheets =
        {
            new[] { Row(1, "A", 13, "MG", 28), Row(2, "B", 13, "MG", 28, 45, 70, 13, 15), Row(3, "C", 15, "MD", 45, 70, 95, 120, 15) },
            new[] { Concat(Row(1, "A"), Group(15, i => 1)), Row(2, "B", 3, 4, 5, 6, 7, 8, 9, 10, 11, 2, 3, 4, 2, 3, 1), Concat(Row(3, "C"), Group(15, i => 1)) },
            new[] { Row(1, "B", 2, 3, 1, 2, 600, 4, 1200, 2, 50, 60, 3, 400, 800), Row(2, "C", 1, "", 1, 0, 999, 1, 777) },
            new[] { Concat(Row(1, "B"), Group(37, i => i % 4 == 0 ? "KP" + (i / 4 + 1) * 10 : "x")) },
            new[] { Concat(Row(1, "B"), Group(24, i => i % 4 == 0 ? 100 + i / 4 : i % 4 == 1 ? 200 + i / 4 : i % 4 == 2 ? 10 + i / 4 : (object)("M" + (i / 4 + 1)))) },
            new[] { Row(1, "B", 2, 45, 600, 1200, "ROCKWOOL"), Row(2, "C", 0, 45, 600, 1200, "GLASSWOOL") },
            new[] { Row("", "B", "EI30", "R30", "35dB", "K1") },
        };

        readonly string workbook = Path.Combine(Path.GetTempPath(), "030_walltypes_" + Guid.NewGuid().ToString("N") + ".xlsx");

        public WeldeVexTests()
        {
            using (var package = new ExcelPackage(new FileInfo(workbook)))
            {
                for (int s = 0; s < Sheets.Length; s++)
                {
                    var sheet = package.Workbook.Worksheets.Add("Sheet" + (s + 1));
                    for (int r = 0; r < Sheets[s].Length; r++)
                        for (int c = 0; c < Sheets[s][r].Length; c++)
                        {
                            string text = Sheets[s][r][c];
                            double number;
                            if (text.Length > 0)
                                sheet.Cells[r + 1, c + 1].Value = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : text;
                        }
                }
                package.Save();
            }
        }

        public void Dispose() { File.Delete(workbook); }

        static List<(string type, int id)> Collect(string model)
        {
            Runner.Open(Path.Combine(Dir, model));
            var walls = new CreateWall().GetWallTypeFromUDA("WALL_TYPE");
            Runner.Commit();
            return walls.Select(w => (w.wallType, w.wall.Identifier.ID)).ToList();
        }

        /// <summary>Opens walls.model, reads the workbook, collects the walls, builds one component per wall; the inserted components by wall id.</summary>
        Dictionary<int, HostRecord> BuildWalls()
        {
            Runner.Open(Path.Combine(Dir, "walls.model"));
            var data = new ReadExcelFile(workbook);
            var create = new CreateWall();
            foreach (Wall w in create.GetWallTypeFromUDA("WALL_TYPE"))
                create.CallM055(w.wall, w.wallType, "standard", data);
            Runner.Commit();
            var s = ModelStore.Current;
            return s.Inserted.Select(id => s[id]).Where(r => r.Type == "Component").ToDictionary(r => int.Parse(r["Input"].Substring("object:".Length)));
        }

        static void AssertAttributes(HostRecord component, Dictionary<string, string> expected)
        {
            foreach (var kv in expected)
                Assert.True(kv.Value == component["ATTR:" + kv.Key], "ATTR:" + kv.Key + " = " + component["ATTR:" + kv.Key] + ", expected " + kv.Value);
        }

        [Fact]
        public void WorkbookGivesTheWallTypesAndEachSheetsRowOfAType()
        {
            var data = new ReadExcelFile(workbook);
            Assert.Equal(new[] { "A", "B", "C" }, data.GetWallsTypes());
            string name = null;
            // Row A is shorter than rows B and C: it ends at its last cell, so the material stays "MG".
            Assert.Equal(new[] { 13, 28 }, data.SetBoardValues("A", ref name));
            Assert.Equal("MG", name);
            Assert.Equal(Sheets[1][1].Skip(2), data.SetFrameValues("B"));
            Assert.Equal(new double[] { 2, 3, 1, 2, 600, 4, 1200, 2, 50, 60, 3, 400, 800 }, data.SetFrame2Values("B"));
            var profiles = data.SetProfileValues("B");
            Assert.Equal(40, profiles.Count);
            Assert.Equal(new[] { "KP10", "x", "x", "x" }, profiles.Take(4));
            Assert.Equal(new[] { "KP100", "", "", "" }, profiles.Skip(36));
            var plates = data.SetPlateValues("B");
            Assert.Equal(new[] { "105", "205", "15", "M6" }, plates.Skip(20));
            int insulation = 1;
            Assert.Equal(new[] { "45", "600", "1200", "ROCKWOOL" }, data.SetInsulationValues("B", ref insulation).Take(4));
            Assert.Equal(0, insulation);
            // The resistances sheet has no column A: the cells still count from column A.
            Assert.Equal(new[] { "EI30", "R30", "35dB", "K1" }, data.SetPropertiesValues("B"));
        }

        [Fact]
        public void UnknownWallTypeGivesEmptyMaterialAndEmptyLists()
        {
            var data = new ReadExcelFile(workbook);
            string name = "MG";
            Assert.Empty(data.SetBoardValues("X", ref name));
            Assert.Equal("", name);
            Assert.Empty(data.SetFrameValues("X"));
            Assert.Empty(data.SetFrame2Values("X"));
            Assert.Empty(data.SetPropertiesValues("X"));
            Assert.Equal(Enumerable.Repeat("", 40), data.SetProfileValues("X"));
            // "b" is not "B": the type is matched exactly.
            Assert.Empty(data.SetFrameValues("b"));
        }

        [Fact]
        public void SelectedPartsAndAssemblyChildrenWithTheUserPropertyBecomeWalls()
        {
            // Part 1 (B); assembly 10's secondaries 3 (C) and 4 (none: skipped), then its main part 2 (B); part 5 has
            // no value and gives none.
            Assert.Equal(new[] { ("B", 1), ("C", 3), ("B", 2) }, Collect("walls.model"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void AssemblyWithItsOwnValueGivesOnlyItsMainPart()
        {
            Assert.Equal(new[] { ("C", 6) }, Collect("assembly.model"));
        }

        [Fact]
        public void EachWallGetsAComponentWithTheStandardFileAndTheWorkbookRow()
        {
            var components = BuildWalls();
            Assert.Equal(new[] { 1, 2, 3 }, components.Keys.OrderBy(id => id));
            Assert.Equal(3, ModelStore.Current.Commits - 1);
            var wall = components[1];
            Assert.Equal("4753", wall["Name"]);
            Assert.Equal("-100000", wall["Number"]);
            Assert.Equal("standard", wall["AttributeFile"]);
            AssertAttributes(wall, new Dictionary<string, string>
            {
                ["4977"] = "1",
                // boards: the six widths and the material
                ["4990"] = "13", ["4938"] = "28", ["4950"] = "45", ["4898"] = "70", ["4910"] = "13", ["4922"] = "15", ["4870"] = "MG",
                // frames: combo indexes (frame fields as read, the others one less), then three options less one
                ["4879"] = "2", ["4895"] = "3", ["5101"] = "5", ["5116"] = "5", ["5065"] = "7", ["5079"] = "7", ["5029"] = "9",
                ["5044"] = "9", ["5055"] = "11", ["5003"] = "1", ["5019"] = "2", ["4201"] = "4", ["4216"] = "1", ["4166"] = "2", ["4176"] = "0",
                // frame options: count 2 writes its value, option 4 writes all that follow
                ["4188"] = "1", ["4137"] = "2", ["4150"] = "0", ["4099"] = "2", ["4114"] = "600.0", ["4321"] = "3", ["4331"] = "1200.0",
                ["4348"] = "1", ["4295"] = "50.0", ["4312"] = "60.0", ["4266"] = "3", ["4283"] = "400.0", ["4236"] = "800.0",
                // profiles: the first cell of each group of four, groups numbered 1 to 10
                ["42531"] = "KP10", ["44571"] = "0", ["44711"] = "KP10", ["44201"] = "1", ["425310"] = "KP100",
                // plates: three numbers and a text per group
                ["44331"] = "100.0", ["44431"] = "200.0", ["43881"] = "10.0", ["43981"] = "M1", ["44336"] = "105.0", ["43986"] = "M6",
                // insulation (count 2: written, flag 0) and resistances
                ["4407"] = "0", ["4360"] = "45.0", ["4376"] = "600.0", ["4584"] = "1200.0", ["4601"] = "ROCKWOOL",
                ["4549"] = "EI30", ["4557"] = "R30", ["4566"] = "35dB", ["4512"] = "K1",
            });
            Assert.Equal(wall.Values.Where(v => v.Key.StartsWith("ATTR:")), components[2].Values.Where(v => v.Key.StartsWith("ATTR:")));
        }

        [Fact]
        public void WallTypeWithoutInsulationOrOptionsLeavesThoseAttributesUnset()
        {
            var wall = BuildWalls()[3];
            // C: the blank second option cell reads as 0 (index -1), count 0 and option 1 write nothing after
            // them, insulation count 0 and no resistances row write none.
            AssertAttributes(wall, new Dictionary<string, string>
            {
                ["4990"] = "15", ["4870"] = "MD", ["4879"] = "0", ["5101"] = "1", ["4216"] = "0",
                ["4188"] = "0", ["4137"] = "-1", ["4150"] = "0", ["4099"] = "0", ["4321"] = "0",
            });
            foreach (var unset in new[] { "4114", "4331", "4348", "4407", "4360", "4601", "4549" })
                Assert.False(wall.Has("ATTR:" + unset), "ATTR:" + unset);
        }
    }
}
