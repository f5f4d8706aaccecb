using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Model_Communication_Tool.Tests
{
    /// <summary>
    /// parts.model: beams 1 RAFTER (class 3, S355, 157.4 kg, assembly R1, axis at z 3000 from x 0 to 4000),
    /// 2 COLUMN (class 2, S235, 312.6 kg, C2, z 0..3000), 3 BRACE (class 4, S355, 78.5 kg, B3), 4 GIRDER (class 5,
    /// S235, 520.2 kg, G4, z 1500 from x 0 to 6000, y 6000), 200 x 200 each; grid 9; selection 1, 2, 3, 4, 9.
    /// </summary>
    public class ModelPartsControllerTests
    {
        static string Dir => Path.GetDirectoryName(typeof(ModelPartsControllerTests).Assembly.Location);

        string modelPath;

        /// <summary>Opens a copy of parts.model, so Save() leaves the original as it is.</summary>
        Model Open()
        {
            modelPath = Path.Combine(Path.GetTempPath(), "051_" + Guid.NewGuid().ToString("N") + ".model");
            File.Copy(Path.Combine(Dir, "parts.model"), modelPath);
            Runner.Open(modelPath);
            return new Model();
        }

        static List<ModelObject> Selected()
        {
            var list = new List<ModelObject>();
            var e = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            while (e.MoveNext()) list.Add(e.Current);
            return list;
        }

        /// <summary>One grid row of an object, filled as the tool's window would: numbers and texts from the model.</summary>
        static DataPart Row(ModelObject o, int number)
        {
            var row = new DataPart(o) { orderNumber = number, ID = o.Identifier.ID };
            var part = o as Part;
            if (part == null) return row;
            string text = ""; double value = 0;
            if (part.GetReportProperty("ASSEMBLY_POS", ref text)) row.assembly = text;
            row.name = part.Name;
            row.classPart = int.Parse(part.Class);
            if (part.GetReportProperty("BOUNDING_BOX_MIN_Z", ref value)) row.bottomLevel = value;
            if (part.GetReportProperty("BOUNDING_BOX_MAX_Z", ref value)) row.topLevel = value;
            if (part.GetReportProperty("COG_X", ref value)) row.COGX = value;
            if (part.GetReportProperty("COG_Y", ref value)) row.COGY = value;
            if (part.GetReportProperty("COG_Z", ref value)) row.COGZ = value;
            row.material = part.Material.MaterialString;
            if (part.GetReportProperty("WEIGHT", ref value)) row.weight = value;
            return row;
        }

        /// <summary>The controller with one source row, one display row and the object itself per object, numbered 1, 2...</summary>
        static ModelPartsController Fill(Model model, IEnumerable<ModelObject> objects)
        {
            var controller = new ModelPartsController(model);
            foreach (var o in objects)
            {
                controller.modelObjects.Add(o);
                controller.sourceParts.Add(Row(o, controller.modelObjects.Count));
                controller.displayParts.Add(Row(o, controller.modelObjects.Count));
            }
            return controller;
        }

        static int[] Ids(IEnumerable<DataPart> rows) => rows.Select(r => r.ID.Value).ToArray();
        static int[] Ids(IEnumerable<ModelObject> objects) => objects.Select(o => o.Identifier.ID).ToArray();

        static void AssertAligned(ModelPartsController c, params int[] ids)
        {
            Assert.Equal(ids, Ids(c.sourceParts));
            Assert.Equal(ids, Ids(c.displayParts));
            Assert.Equal(ids, Ids(c.modelObjects));
            for (int i = 0; i < ids.Length; i++)
                Assert.Same(c.modelObjects[i], c.displayParts[i].part);
        }

        /// <summary>The saved model file's records by id.</summary>
        Dictionary<string, HostRecord> Saved()
        {
            Runner.Save();
            try { return ModelFile.Load(modelPath).Records.Where(r => r.Type != "Selected" && r["id"] != null).ToDictionary(r => r["id"]); }
            finally { File.Delete(modelPath); }
        }

        [Fact]
        public void SortingByNameAndWeightOrdersTheRowsAndRealignsTheOtherLists()
        {
            var model = Open();
            var c = Fill(model, Selected().OfType<Part>());

            c.SortSourceParts(ModelPartsController.SortColumn.Name, SortOrder.Ascending);
            AssertAligned(c, 3, 2, 4, 1);   // BRACE, COLUMN, GIRDER, RAFTER

            c.SortDisplayParts(ModelPartsController.SortColumn.Weight, SortOrder.Descending);
            AssertAligned(c, 4, 2, 1, 3);   // 520, 313, 157, 78 kg
            Assert.Equal(ModelPartsController.SortColumn.Weight, ModelPartsController.sortColumn);

            // Number (4th selected), ID, assembly, part assembly, name, selection, class, bottom and top (z 1500 -/+ 100),
            // COG x/y/z (middle of the axis), material, weight 520.2 rounded.
            Assert.Equal(new object[] { 4, 4, "G4", "", "GIRDER", "", 5, 1400.0, 1600.0, 3000.0, 6000.0, 1500.0, "S235", 520.0 },
                c.sourceParts[0].GetRowData());
            Assert.Equal(new double?[] { 313, 157, 78 }, c.displayParts.Skip(1).Select(r => r.weight).ToArray());
        }

        [Fact]
        public void WritingBackSetsTheRowValuesOnEveryListedObjectButTheGrid()
        {
            var model = Open();
            var c = Fill(model, Selected());
            c.SortSourceParts(ModelPartsController.SortColumn.Name, SortOrder.Ascending);
            AssertAligned(c, 9, 3, 2, 4, 1);   // the grid's empty name first
            for (int i = 0; i < c.sourceParts.Count; i++)
                c.sourceParts[i].orderNumber = (i + 1) * 10;
            int commits = ModelStore.Current.Commits;

            Assert.True(c.WriteOrderNumberProperty("ORDER"));
            Assert.True(c.WriteAssemblyProperty("ASM"));
            Assert.True(c.WriteWeightProperty("WEIGHT_T"));

            Assert.Equal(commits + 3, ModelStore.Current.Commits);
            // The display rows take the written numbers; the grid's keeps its own (5th selected).
            Assert.Equal(new int?[] { 5, 20, 30, 40, 50 }, c.displayParts.Select(r => r.orderNumber).ToArray());
            var saved = Saved();
            Assert.Equal(new[] { "50", "R1", "157.0" }, new[] { saved["1"]["UDA:ORDER"], saved["1"]["UDA:ASM"], saved["1"]["UDA:WEIGHT_T"] });
            Assert.Equal(new[] { "30", "C2", "313.0" }, new[] { saved["2"]["UDA:ORDER"], saved["2"]["UDA:ASM"], saved["2"]["UDA:WEIGHT_T"] });
            Assert.Equal(new[] { "20", "B3", "78.0" }, new[] { saved["3"]["UDA:ORDER"], saved["3"]["UDA:ASM"], saved["3"]["UDA:WEIGHT_T"] });
            Assert.Equal(new[] { "40", "G4", "520.0" }, new[] { saved["4"]["UDA:ORDER"], saved["4"]["UDA:ASM"], saved["4"]["UDA:WEIGHT_T"] });
            Assert.Empty(saved["9"].UserProperties);
        }

        [Fact]
        public void AFailedWriteReturnsFalseLeavesTheDisplayRowsAndStillCommits()
        {
            var model = Open();
            var c = Fill(model, Selected().OfType<Part>());
            c.sourceParts[0].weight = 999;
            int commits = ModelStore.Current.Commits;

            // The stand-in, like the host, refuses a user property without a name.
            Assert.False(c.WriteWeightProperty(""));
            Assert.False(c.WriteOrderNumberProperty(""));

            Assert.Equal(commits + 2, ModelStore.Current.Commits);
            Assert.Equal(157.0, c.displayParts[0].weight);
            Assert.All(Saved().Values, r => Assert.Empty(r.UserProperties));
        }

        [Fact]
        public void FindIndexByIdentifierAndResetRowStates()
        {
            var model = Open();
            var c = Fill(model, Selected());
            c.SortDisplayParts(ModelPartsController.SortColumn.Id, SortOrder.Descending);
            AssertAligned(c, 9, 4, 3, 2, 1);

            Assert.Equal(1, c.FindIndexByIdentifier("4"));
            Assert.Equal(0, c.FindIndexByIdentifier("9"));
            Assert.Equal(-1, c.FindIndexByIdentifier("77"));

            c.ResetRowStates();
            AssertAligned(c, 9, 4, 3, 2, 1);
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, c.rowStates.Select(s => s.Index).ToArray());
            Assert.All(c.rowStates, s => Assert.Equal(-1, s.TargetIndex));
            c.ResetRowStates();   // starts over: one state per row
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, c.rowStates.Select(s => s.Index).ToArray());
            Assert.Equal(1, c.FindIndexByIdentifier("4"));
        }

        [Fact]
        public void CompareToTreatsMissingValuesReservedAndCloseLevelsAsEqual()
        {
            var a = new DataPart { orderNumber = 3, bottomLevel = 10.4, weight = 10.2 };
            var b = new DataPart { orderNumber = null, bottomLevel = 10.0, weight = 9.8 };

            ModelPartsController.sortColumn = ModelPartsController.SortColumn.OrderNumber;
            Assert.Equal(0, a.CompareTo(b));
            ModelPartsController.sortColumn = ModelPartsController.SortColumn.Reserved;
            Assert.Equal(0, a.CompareTo(b));
            // Levels compare by their difference rounded to whole units; weights are stored rounded (10 both).
            ModelPartsController.sortColumn = ModelPartsController.SortColumn.BottomLevel;
            Assert.Equal(0, a.CompareTo(b));
            b.bottomLevel = 9.0;
            Assert.Equal(1, a.CompareTo(b));
            ModelPartsController.sortColumn = ModelPartsController.SortColumn.Weight;
            Assert.Equal(0, a.CompareTo(b));
        }

        [Fact]
        public void ARowWithIdMinusOneIsBlankAndAnEmptyDisplayListIsNotSorted()
        {
            Assert.Equal(Enumerable.Repeat((object)"", 14).ToArray(), new DataPart { ID = -1, name = "X" }.GetRowData());

            var model = Open();
            ModelPartsController.sortColumn = ModelPartsController.SortColumn.Material;
            new ModelPartsController(model).SortDisplayParts(ModelPartsController.SortColumn.Name, SortOrder.Ascending);
            Assert.Equal(ModelPartsController.SortColumn.Material, ModelPartsController.sortColumn);
            File.Delete(modelPath);
        }
    }
}
