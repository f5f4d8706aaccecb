using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_X_Create_bent_plate.Tests
{
    /// <summary>
    /// The connection run on primary beam 1 and secondary 2 (the Pick lines), its work behind the licence check
    /// (RunPermitted). join.model: beam 1's user properties name segments 11, 12, 13 (PL10*200 beams, a Z-shaped chain).
    /// </summary>
    public class BentPlateTests
    {
        const string Name = "CS_X_Create_bent_plate_Net_m194";
        const string Source = "00000000-0000-0000-0000-000000000001";
        static string Dir => Path.GetDirectoryName(typeof(BentPlateTests).Assembly.Location);
        static string Dll => typeof(CS_X_Create_bent_plate_Net_m194Plugin).Assembly.Location;

        static ModelStore Run(string model)
        {
            Runner.Open(Path.Combine(Dir, model));
            Assert.True(Runner.RunGuarded(Dll, Name, "RunPermitted", "radius=5"));
            return ModelStore.Current;
        }

        /// <summary>The segments as the file gives them: start point and the vector to the end.</summary>
        static List<KeyValuePair<Point, Point>> Segments(string model)
        {
            var segments = new List<KeyValuePair<Point, Point>>();
            foreach (var line in File.ReadAllLines(Path.Combine(Dir, model)).Where(l => l.StartsWith("Beam") && l.Contains("Name=SEGMENT")))
            {
                var r = HostRecord.Parse(line);
                Point a = r.GetPoint("StartPoint"), b = r.GetPoint("EndPoint");
                segments.Add(new KeyValuePair<Point, Point>(a, new Point(b.X - a.X, b.Y - a.Y, b.Z - a.Z)));
            }
            return segments;
        }

        /// <summary>The plate's pieces: the centre of each section and its sweep, rounded, as "x,y,z>dx,dy,dz".</summary>
        static string[] Pieces(HostRecord plate) => plate["Pieces"].Split('|').Select(piece =>
        {
            var a = piece.Split('>');
            var pts = a[0].Split(';').Select(HostRecord.ParsePoint).ToList();
            var c = new Point(pts.Average(p => p.X), pts.Average(p => p.Y), pts.Average(p => p.Z));
            return Text(c) + ">" + Text(HostRecord.ParsePoint(a[1]));
        }).OrderBy(t => t).ToArray();

        static string Text(Point p) => HostRecord.Format(System.Math.Round(p.X, 3)) + "," + HostRecord.Format(System.Math.Round(p.Y, 3)) + "," + HostRecord.Format(System.Math.Round(p.Z, 3));

        static HostRecord NewPlate(ModelStore s) => s.Inserted.Select(id => s[id]).Single(r => r.Type == "BentPlate");

        [Fact]
        public void SegmentsAreJoinedIntoOneTaggedBentPlateInTheirPlace()
        {
            var segments = Segments("join.model");
            var s = Run("join.model");
            var plate = NewPlate(s);
            int id = ModelStore.IdOf(plate);
            Assert.Equal(new[] { id }, s.Inserted);
            Assert.Equal(new[] { 11, 12, 13 }, s.Deleted.Select(ModelStore.IdOf).OrderBy(i => i));
            // One piece per segment: its section centred on the segment's start point, swept to its end (moved back by +p).
            Assert.Equal(segments.Select(g => Text(g.Key) + ">" + Text(g.Value)).OrderBy(t => t), Pieces(plate));
            Assert.Equal("PL10*200", plate["Profile"]);
            Assert.Equal(id.ToString(), plate["UDA:CS_CREATE_BEND_PLATE_CHILD_GUID"]);
            Assert.Equal(Source, plate["UDA:CS_CREATE_BEND_PLATE_SOURCE_BEAM_GUID"]);
            Assert.Equal(new[] { 1 }, s.Modified);
            Assert.Equal(id.ToString(), s[1]["UDA:CS_CREATE_BEND_PLATE_CHILD_GUID"]);
            Assert.Null(s[2]["UDA:CS_CREATE_BEND_PLATE_CHILD_GUID"]);
        }

        [Fact]
        public void RerunDeletesOnlyTheEarlierPlateOfTheSameSourceOverTheFirstSegment()
        {
            var s = Run("rerun.model");
            var plate = NewPlate(s);
            Assert.Equal(new[] { 11, 12, 13, 30 }, s.Deleted.Select(ModelStore.IdOf).OrderBy(i => i));
            Assert.NotNull(s[31]);   // same source beam, boxes apart
            Assert.NotNull(s[32]);   // over the first segment, another source beam
            Assert.Equal(ModelStore.IdOf(plate).ToString(), s[1]["UDA:CS_CREATE_BEND_PLATE_CHILD_GUID"]);
            Assert.Equal(3, plate["Pieces"].Split('|').Length);
        }

        /// <summary>No segment named: indexing the empty list throws and the catch shows the code's prompt. One segment: nothing to join.</summary>
        [Theory]
        [InlineData("nochild.model", true)]
        [InlineData("single.model", false)]
        public void TooFewSegmentsMakeNothing(string model, bool prompt)
        {
            int from = HostLog.Lines.Count;
            var s = Run(model);
            Assert.Empty(s.Inserted);
            Assert.Empty(s.Modified);
            Assert.Empty(s.Deleted);
            Assert.Equal(prompt, HostLog.Lines.Skip(from).Contains("[prompt] 엔터치면 창꺼짐. 에러나면 알려주시길"));
        }
    }
}
