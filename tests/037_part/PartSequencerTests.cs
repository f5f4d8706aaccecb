using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Tekla.Structures;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Sequence_Tool.Tests
{
    /// <summary>
    /// sequence.model: beams 1 (seq 30, load 2, 157 kg) and 2 (seq 10, load 1, 235.5 kg), plate 3 (seq 20, 78.5 kg),
    /// assembly 10 FRAME (seq 40, load 3; main part 5, secondary 4; 392.5 kg), rebar 6 (seq 50, 8.88 kg).
    /// trucks.model: beams 1..5 of 235.5, 157, 314, 78.5, 157 kg and 3, 2, 4, 1, 2 m.
    /// </summary>
    public class PartSequencerTests
    {
        static string Dir => Path.GetDirectoryName(typeof(PartSequencerTests).Assembly.Location);
        static readonly UdaWriter Writer = new UdaWriter();

        public PartSequencerTests()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.SequenceTool;
            MainDialog.VolumeType = MainDialog.SAC_VolumeLimit.VOLUME;
            PartSequencer.ActiveDialog = new MainDialog();
            TruckLoad.FirstNumber = 1;
            TruckLoad.DefaultMaxWeight = TruckLoad.DefaultMaxVolume = PartSequencer.Infinite;
            TruckLoad.DefaultMaxLoadLength = TruckLoad.DefaultMaxLoadWidth = PartSequencer.Infinite;
            TruckLoad.DefaultMaxNumberOfLoads = int.MaxValue;
        }

        /// <summary>The tool's values in UDAs, weight from the WEIGHT report property.</summary>
        class UdaWriter : IModelPropertyWriter
        {
            static int Int(ModelObject o, string name) { int v = 0; o.GetUserProperty(name, ref v); return v; }
            public int GetSequence(ModelObject o) => Int(o, "SEQ");
            public int GetCategory(ModelObject o) => Int(o, "LOAD");
            public string GetSequenceCode(ModelObject o) { string v = ""; o.GetUserProperty("CODE", ref v); return v; }
            public int GetQuantity(ModelObject o) => Int(o, "QTY");
            public double GetWeight(ModelObject o) { double v = 0; o.GetReportProperty("WEIGHT", ref v); return v; }
            public bool SetSequence(ModelObject o, int v) => o.SetUserProperty("SEQ", v);
            public bool SetLoadNumber(ModelObject o, int v) => o.SetUserProperty("LOAD", v);
            public bool SetSequenceCode(ModelObject o, string v) => o.SetUserProperty("CODE", v);
            public bool SetQuantity(ModelObject o, int v) => o.SetUserProperty("QTY", v);
            public bool SetDepartureTime(ModelObject o, int v) => o.SetUserProperty("DEPART", v);
            public bool SetArrivalTime(ModelObject o, string v) => o.SetUserProperty("ARRIVE", v);
            public bool SetInstallLocation(ModelObject o, string v) => o.SetUserProperty("LOCATION", v);
        }

        static Model Open(string file)
        {
            Runner.Open(Path.Combine(Dir, file));
            return new Model();
        }

        static ModelObject Object(int id) => new Model().SelectModelObject(new Identifier(id));

        /// <summary>The tool's way of adding picked objects: one insert position, stepped once per object.</summary>
        static PartSequencer Collect(string file, bool mainPartOnly, params int[] ids)
        {
            var sequencer = new PartSequencer(Open(file));
            int at = 0;
            foreach (int id in ids)
            {
                sequencer.AddPart(Object(id), 0, 0, ref at, mainPartOnly, Writer);
                at++;
            }
            return sequencer;
        }

        static int[] Ids(PartSequencer s) => s.Parts.Select(p => p.ModelId.Value).ToArray();
        static int?[] Loads(PartSequencer s) => s.Parts.Select(p => p.Category).ToArray();

        /// <summary>The model as the runner writes it back, by id.</summary>
        static Dictionary<string, HostRecord> Saved(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "037_" + Guid.NewGuid().ToString("N") + "_" + name);
            ModelFile.Current.Save(path);
            try { return ModelFile.Load(path).Records.Where(r => r["id"] != null).ToDictionary(r => r["id"]); }
            finally { File.Delete(path); }
        }

        /// <summary>Runs the action, closing every message box it shows; returns their texts.</summary>
        static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (o, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return;
                timer.Stop();
                texts.Add(Field<string>(box, "msgbox_text"));
                box.Close();
                timer.Start();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void AddPartReadsEachRowFromTheModelAndRecordsADuplicate()
        {
            var s = Collect("sequence.model", false, 1, 3, 10, 6);

            Assert.Equal(new[] { 1, 3, 10, 6 }, Ids(s));
            // Sequence, id, position, type, name, profile, class, bottom, top, COG x/y/z, material, load, weight,
            // length, height, width, volume (m3), length x height x width (m3), code, quantity.
            Assert.Equal(new object[] { 30, 1, "B/1", "33984", "BEAM", "R100", 3, -50.0, 50.0, 1000.0, 0.0, 0.0, "S355", 2, 157.0, 2000.0, 100.0, 100.0, 0.02, 0.02, "0", 1 },
                s.Parts[0].GetValues());
            Assert.Equal(new object[] { 20, 3, "P/1", "33984", "PLATE", "PL20", 5, 0.0, 20.0, 500.0, 250.0, 10.0, "S355", 1, 78.5, 1000.0, 20.0, 500.0, 0.01, 0.01, "", 0 },
                s.Parts[1].GetValues());
            // The assembly's own report lacks position, levels and material: its main part (5) gives them, and its profile and class.
            Assert.Equal(new object[] { 40, 10, "A/1", "33986", "FRAME", "R100", 7, 1000.0, 1100.0, 1600.0, 2000.0, 940.0, "S355", 3, 392.5, 4050.0, 1100.0, 100.0, 0.05, 0.45, "", 0 },
                s.Parts[2].GetValues());
            Assert.Equal(new object[] { 50, 6, "R/1", "33980", "REBAR", "12", 9, 40.0, 40.0, 750.0, 0.0, 40.0, "B500B", 0, 8.88, 1500.0, 12.0, 12.0, 0.0, 0.0, "", 0 },
                s.Parts[3].GetValues());

            int at = 4;
            Assert.Null(s.AddPart(Object(1), 0, 0, ref at, false, Writer));
            Assert.Equal(3, at);
            Assert.Equal(new[] { 0 }, s.DuplicateIndices);
            Assert.Equal(4, s.Parts.Count);
        }

        [Fact]
        public void MainPartOnlyDropsSecondariesAndAPositionPastTheEndAppends()
        {
            var s = Collect("sequence.model", true, 4, 5, 10, 6);
            Assert.Equal(new[] { 5, 10, 6 }, Ids(s));

            int at = 1;
            s.AddPart(Object(2), 0, 0, ref at, false, Writer);
            Assert.Equal(new[] { 5, 2, 10, 6 }, Ids(s));
            at = 99;
            s.AddPart(Object(1), 0, 0, ref at, false, Writer);
            Assert.Equal(4, at);
            Assert.Equal(new[] { 5, 2, 10, 6, 1 }, Ids(s));
        }

        [Fact]
        public void EditingTheListSortsMovesRenumbersRemovesAndSums()
        {
            var s = Collect("sequence.model", false, 1, 2, 3, 10);

            s.SortParts(PartSequencer.SortColumn.Sequence, SortOrder.Ascending);
            Assert.Equal(new[] { 2, 3, 1, 10 }, Ids(s));
            Assert.True(s.MovePartUp(2));
            Assert.Equal(new[] { 2, 1, 3, 10 }, Ids(s));
            Assert.True(s.MovePartDown(0));
            Assert.Equal(new[] { 1, 2, 3, 10 }, Ids(s));
            s.MovePart(3, 0);
            Assert.Equal(new[] { 10, 1, 2, 3 }, Ids(s));
            s.RenumberParts(100, 10);
            Assert.Equal(new int?[] { 100, 110, 120, 130 }, s.Parts.Select(p => p.Sequence));
            s.RemovePart(1);
            Assert.Equal(new[] { 10, 2, 3 }, Ids(s));
            // 392.5 + 235.5; index 7 is outside the list.
            Assert.Equal(628.0, s.SumWeights(new List<int> { 0, 1, 7 }));
        }

        [Fact]
        public void SortingByOtherColumnsAndMovesPastTheEnds()
        {
            var s = Collect("sequence.model", false, 1, 2, 3, 10);
            s.SortParts(PartSequencer.SortColumn.Weight, SortOrder.Descending);
            Assert.Equal(new[] { 10, 2, 1, 3 }, Ids(s));
            s.SortParts(PartSequencer.SortColumn.ClassNumber, SortOrder.Ascending);
            Assert.Equal(new[] { 1, 2, 3, 10 }, Ids(s));
            s.SortParts(PartSequencer.SortColumn.TopLevel, SortOrder.Ascending);
            Assert.Equal(new[] { 3, 1, 10, 2 }, Ids(s));

            Assert.False(s.MovePartUp(0));
            Assert.False(s.MovePartDown(3));
            s.RemovePart(4);
            s.RemovePart(-1);
            Assert.Equal(new[] { 3, 1, 10, 2 }, Ids(s));
        }

        [Fact]
        public void ApplyChangesWritesEveryRowsUdasInOneCommitWithTheTruckData()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            var s = Collect("sequence.model", false, 1, 2);
            var truck = new TruckLoad(1) { Quantity = 2, LatestDepartTime = new DateTime(1970, 1, 2, 6, 0, 0), TimeTruckArrives = "08:30", SafeZone = "GATE2" };
            s.InsertTruckLoad(truck, -1);
            s.RenumberParts(5, 5);
            s.Parts[0].Category = 1;
            s.Parts[0].SequenceCode = "15";
            s.Parts[1].Category = 9;
            s.AssignLoadToParts(truck);
            int commits = ModelStore.Current.Commits;

            bool ok = false;
            var boxes = Answering(() => ok = s.ApplyChanges(Writer, new AddingParts(), "written"));

            Assert.True(ok);
            Assert.Equal(new[] { "written" }, boxes);
            Assert.Equal(commits + 1, ModelStore.Current.Commits);
            var saved = Saved("apply.model");
            string[] Udas(string id) => new[] { "SEQ", "LOAD", "CODE", "QTY", "DEPART", "ARRIVE", "LOCATION" }.Select(n => saved[id]["UDA:" + n]).ToArray();
            // Departure 1970-01-02 06:00 is 30 hours after 1970-01-01: 108000 s. Load 9 has no truck.
            Assert.Equal(new[] { "5", "1", "15", "2", "108000", "08:30", "GATE2" }, Udas("1"));
            Assert.Equal(new[] { "10", "9", "0", "1", null, null, null }, Udas("2"));
        }

        [Fact]
        public void TheSequenceToolWritesOnlySequenceAndLoadAndSavePartPropertiesResetsThem()
        {
            var s = Collect("sequence.model", false, 1, 10);
            s.RenumberParts(1, 1);
            s.Parts[1].SequenceCode = "99";
            Answering(() => s.ApplyChanges(Writer, new AddingParts(), "written"));
            var saved = Saved("sequence.model");
            Assert.Equal(new[] { "1", "2", "0" }, new[] { saved["1"]["UDA:SEQ"], saved["1"]["UDA:LOAD"], saved["1"]["UDA:CODE"] });
            Assert.Equal(new[] { "2", "3", null }, new[] { saved["10"]["UDA:SEQ"], saved["10"]["UDA:LOAD"], saved["10"]["UDA:CODE"] });

            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            Assert.False(s.SavePartProperties(Writer, 2));
            Assert.True(s.SavePartProperties(Writer, 0));
            string unset = int.MinValue.ToString();
            saved = Saved("reset.model");
            Assert.Equal(new[] { unset, unset, "", unset, unset, "", "" },
                new[] { "SEQ", "LOAD", "CODE", "QTY", "DEPART", "ARRIVE", "LOCATION" }.Select(n => saved["1"]["UDA:" + n]));
        }

        static double[] Weights(PartSequencer s) => s.TruckLoads.Select(t => t.CarriedWeight).ToArray();

        [Fact]
        public void RebuildTruckLoadsFillsTrucksWithinTheLimitsInEachMode()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            TruckLoad.DefaultMaxWeight = 400;
            TruckLoad.DefaultMaxLoadLength = 3.5;

            // Sequential: in list order, checking weight only; a part that does not fit starts the next truck.
            var s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            s.CalculateTruckTotals();
            Assert.Equal(new int?[] { 1, 1, 2, 2, 3 }, Loads(s));
            Assert.Equal(new[] { 392.5, 392.5, 157 }, Weights(s));
            Assert.Equal(new[] { 2, 2, 1 }, s.TruckLoads.Select(t => t.NumberOfLoadsPerTruck));

            // Checked: every limit; the 4 m beam fits no truck and loses its load number.
            s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Checked);
            s.CalculateTruckTotals();
            Assert.Equal(new int?[] { 1, 1, null, 2, 2 }, Loads(s));
            Assert.Equal(new[] { 392.5, 235.5 }, Weights(s));
            Assert.All(s.TruckLoads, t => Assert.True(t.AllLimitsOk));

            // Reassign: from the end, each part onto the first truck it fits; the 4 m beam gets a truck of its own.
            s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Reassign);
            s.CalculateTruckTotals();
            Assert.Equal(new int?[] { 3, 1, 2, 1, 1 }, Loads(s));
            Assert.Equal(new[] { 1, 2, 3 }, s.TruckLoads.Select(t => t.Number));
            Assert.Equal(new[] { 392.5, 314, 235.5 }, Weights(s));
            Assert.Equal(new[] { true, false, true }, s.TruckLoads.Select(t => t.AllLimitsOk));
            Assert.False(s.TruckLoads[1].MaxLoadLengthFlag);
        }

        [Fact]
        public void RebuiltTrucksKeepTheirLoadsAndANewTruckTakesTheFreedFirstNumber()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            TruckLoad.DefaultMaxWeight = 400;
            TruckLoad.DefaultMaxNumberOfLoads = 1;
            var s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            // The trucks in the list carry what the rebuild put on them, before any totals are recalculated.
            Assert.Equal(new[] { 392.5, 392.5, 157 }, Weights(s));
            s.CalculateTruckTotals();
            Assert.Equal(new[] { false, false, true }, s.TruckLoads.Select(t => t.NumberOfLoadsFlag));

            // Truck 1 removed: the truck the next rebuild adds is number 1, not 3 a second time.
            s.RemoveTruckLoad(0);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            Assert.Equal(new[] { 2, 3, 1 }, s.TruckLoads.Select(t => t.Number));
        }

        [Fact]
        public void SequentialModeIgnoresLengthWhileVolumeAndCountLimitsHold()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            TruckLoad.DefaultMaxLoadLength = 3.5;
            var s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            s.CalculateTruckTotals();
            Assert.Equal(new int?[] { 1, 1, 1, 1, 1 }, Loads(s));
            Assert.False(s.TruckLoads[0].MaxLoadLengthFlag);

            // Volumes 0.03, 0.02, 0.04, 0.01, 0.02 m3 against 0.05.
            TruckLoad.DefaultMaxLoadLength = PartSequencer.Infinite;
            TruckLoad.DefaultMaxVolume = 0.05;
            s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Checked);
            Assert.Equal(new int?[] { 1, 1, 2, 2, 3 }, Loads(s));

            TruckLoad.DefaultMaxNumberOfLoads = 1;
            s = Collect("trucks.model", false, 1, 2, 3, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Checked);
            Assert.Equal(new int?[] { 1, 2, 3, 4, 5 }, Loads(s));
        }

        [Fact]
        public void TotalsTurnTheFootprintByTheSequenceCodeAndOnlyTheTruckToolHasTrucks()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            TruckLoad.DefaultMaxLoadWidth = 1.5;
            var s = Collect("trucks.model", false, 1, 2, 4);
            s.Parts[1].Category = 2;
            s.InsertTruckLoad(new TruckLoad(1), -1);
            s.InsertTruckLoad(new TruckLoad(1), -1);
            Assert.Equal(new[] { 1, 2 }, s.TruckLoads.Select(t => t.Number));
            s.Parts[0].Category = s.Parts[2].Category = 1;
            s.CalculateTruckTotals();
            // Beam 2 (2 m, code 90) stands 2 m across the truck; beams 1 and 4 lie along it.
            Assert.True(s.TruckLoads[0].MaxLoadWidthFlag);
            Assert.False(s.TruckLoads[1].MaxLoadWidthFlag);
            Assert.Equal(314.0, s.TruckLoads[0].CarriedWeight);

            MainDialog.ToolType = MainDialog.TypeOfTool.SequenceTool;
            s = Collect("trucks.model", false, 1, 2);
            s.InsertTruckLoad(new TruckLoad(1), -1);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            Assert.Empty(s.TruckLoads);
            Assert.Equal(new int?[] { 0, 0 }, Loads(s));
        }

        [Fact]
        public void SortTruckLoadsOrdersTheTrucksByTheColumnInEitherOrder()
        {
            MainDialog.ToolType = MainDialog.TypeOfTool.TruckLoadTool;
            TruckLoad.DefaultMaxWeight = 400;
            var s = Collect("trucks.model", false, 3, 1, 2, 4, 5);
            s.RebuildTruckLoads(PartSequencer.FillMode.Sequential);
            s.CalculateTruckTotals();
            Assert.Equal(new[] { 314, 392.5, 235.5 }, Weights(s));

            s.SortTruckLoads(PartSequencer.TruckSortColumn.TruckColumn0, SortOrder.Descending);
            Assert.Equal(new[] { 3, 2, 1 }, s.TruckLoads.Select(t => t.Number));
            s.SortTruckLoads(PartSequencer.TruckSortColumn.TruckColumn0, SortOrder.Ascending);
            Assert.Equal(new[] { 1, 2, 3 }, s.TruckLoads.Select(t => t.Number));
            // Column 10 is the carried weight.
            s.SortTruckLoads(PartSequencer.TruckSortColumn.TruckColumn10, SortOrder.Ascending);
            Assert.Equal(new[] { 3, 1, 2 }, s.TruckLoads.Select(t => t.Number));
            s.SortTruckLoads(PartSequencer.TruckSortColumn.TruckColumn10, SortOrder.Descending);
            Assert.Equal(new[] { 2, 1, 3 }, s.TruckLoads.Select(t => t.Number));
        }

        [Fact]
        public void MarkProcessedPartsSetsTheStatusUdasAlsoOnTheAssemblysParts()
        {
            var s = Collect("sequence.model", false, 1, 10);
            s.MarkProcessedParts(new List<int> { 1 });
            s.MarkProcessedParts(new List<int> { 0, 1 });

            Assert.Equal(new[] { PartReportRow.SortOrder2.Current, PartReportRow.SortOrder2.Previous }, s.Parts.Select(p => p.SortOrder).ToArray());
            var saved = Saved("marked.model");
            // 34157: the status UDA; 34170 marks the current pass, 34168 an earlier one (hidden texts).
            Assert.Equal(new[] { "34170", "34168", "34168", "34168" }, new[] { "1", "10", "5", "4" }.Select(id => saved[id]["UDA:34157"]));
            Assert.Null(saved["2"]["UDA:34157"]);
        }

        [Fact]
        public void ShiftingMovesTheStatusUdasForwardAndBack()
        {
            var s = Collect("sequence.model", false, 1, 10);
            s.MarkProcessedParts(new List<int> { 1 });
            s.ShiftUserPropertiesForward();
            Assert.All(s.Parts, p => Assert.Equal(PartReportRow.SortOrder2.None, p.SortOrder));
            var saved = Saved("forward.model");
            Assert.Equal(new[] { "DAY1", "" }, new[] { saved["1"]["UDA:34157"], saved["1"]["UDA:34149"] });
            Assert.Equal(new[] { "", "" }, new[] { saved["5"]["UDA:34157"], saved["5"]["UDA:34149"] });

            s.ShiftUserPropertiesBack();
            saved = Saved("back.model");
            Assert.Equal(new[] { "", "DAY1" }, new[] { saved["1"]["UDA:34157"], saved["1"]["UDA:34149"] });
        }

        /// <summary>Reads each element the writer made back into a row.</summary>
        static List<PartReportRow> ReadRows(XmlDocument doc) =>
            doc.DocumentElement.ChildNodes.OfType<XmlElement>().Select(e =>
            {
                var reader = new XmlNodeReader(e);
                reader.Read();
                return new PartReportRow(reader);
            }).ToList();

        [Fact]
        public void WriteXmlAndReadingItBackKeepEveryRowsValues()
        {
            var s = Collect("sequence.model", false, 1, 3, 10, 6);
            var writer = new DocumentWriter();
            foreach (var row in s.Parts)
                row.WriteXml(writer);

            Assert.All(writer.Document.DocumentElement.ChildNodes.OfType<XmlElement>(), e => Assert.Equal("33988", e.Name));
            var rows = ReadRows(writer.Document);
            Assert.Equal(s.Parts.Select(p => p.GetValues()), rows.Select(r => r.GetValues()));
        }

        [Fact]
        public void AnUnknownAttributeIsKeptAndAValueThatDoesNotReadStaysUnset()
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("rows"));
            var element = (XmlElement)root.AppendChild(doc.CreateElement("33988"));
            element.SetAttribute("34691", "");
            element.SetAttribute("34697", "7");
            element.SetAttribute("ZONE", "north");
            element.SetAttribute("34801", "long");
            element.SetAttribute("33876", "3");

            var row = ReadRows(doc)[0];
            Assert.Null(row.Sequence);
            Assert.Equal(7, row.ModelId);
            Assert.Null(row.Length);
            Assert.Equal(3, row.Quantity);
            Assert.Equal(new[] { "ZONE=north" }, row.ExtraProperties.Entries.Select(x => x.Name + "=" + x.Value));

            var writer = new DocumentWriter();
            row.WriteXml(writer);
            var again = ReadRows(writer.Document)[0];
            Assert.Equal("north", ((XmlElement)writer.Document.DocumentElement.FirstChild).GetAttribute("ZONE"));
            Assert.Equal(row.GetValues(), again.GetValues());
        }
    }

    /// <summary>
    /// Writes elements and attributes straight into an XmlDocument: the row's element and attribute names are hidden
    /// strings, here their numbers, which an XmlDocument takes as name tokens while the framework's text writers and
    /// readers refuse a name that begins with a digit.
    /// </summary>
    class DocumentWriter : XmlWriter
    {
        public readonly XmlDocument Document = new XmlDocument();
        XmlNode current;
        XmlAttribute attribute;

        public DocumentWriter() { current = Document.AppendChild(Document.CreateElement("rows")); }

        public override void WriteStartElement(string prefix, string localName, string ns) { current = current.AppendChild(Document.CreateElement(localName)); }
        public override void WriteEndElement() { current = current.ParentNode; }
        public override void WriteFullEndElement() { WriteEndElement(); }
        public override void WriteStartAttribute(string prefix, string localName, string ns) { attribute = ((XmlElement)current).Attributes.Append(Document.CreateAttribute(localName)); }
        public override void WriteEndAttribute() { attribute = null; }
        public override void WriteString(string text)
        {
            if (attribute != null) attribute.Value += text;
            else current.AppendChild(Document.CreateTextNode(text));
        }
        public override void WriteWhitespace(string ws) { WriteString(ws); }
        public override WriteState WriteState => WriteState.Content;
        public override void Flush() { }
        public override string LookupPrefix(string ns) => null;

        public override void WriteStartDocument() { throw new NotSupportedException(); }
        public override void WriteStartDocument(bool standalone) { throw new NotSupportedException(); }
        public override void WriteEndDocument() { throw new NotSupportedException(); }
        public override void WriteDocType(string name, string pubid, string sysid, string subset) { throw new NotSupportedException(); }
        public override void WriteCData(string text) { throw new NotSupportedException(); }
        public override void WriteComment(string text) { throw new NotSupportedException(); }
        public override void WriteProcessingInstruction(string name, string text) { throw new NotSupportedException(); }
        public override void WriteEntityRef(string name) { throw new NotSupportedException(); }
        public override void WriteCharEntity(char ch) { throw new NotSupportedException(); }
        public override void WriteSurrogateCharEntity(char lowChar, char highChar) { throw new NotSupportedException(); }
        public override void WriteChars(char[] buffer, int index, int count) { throw new NotSupportedException(); }
        public override void WriteRaw(char[] buffer, int index, int count) { throw new NotSupportedException(); }
        public override void WriteRaw(string data) { throw new NotSupportedException(); }
        public override void WriteBase64(byte[] buffer, int index, int count) { throw new NotSupportedException(); }
    }
}
