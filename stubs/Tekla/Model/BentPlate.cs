// Stand-in for the host CAD program's API: a plate folded from several flat pieces (made by Operation.CreateBentPlateByParts).
namespace Tekla.Structures.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept in a record with `Pieces=x,y,z;x,y,z;...>dx,dy,dz|...`: each piece a section contour and its sweep (global).</summary>
    public class BentPlate : Part
    {
        public double Radius { get; set; }

        internal readonly List<KeyValuePair<List<Point>, Vector>> Pieces = new List<KeyValuePair<List<Point>, Vector>>();

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["Pieces"] = string.Join("|", Pieces.Select(p => string.Join(";", p.Key.Select(HostRecord.Format)) + ">" + HostRecord.Format(p.Value)));
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            Pieces.Clear();
            foreach (var piece in (r["Pieces"] ?? "").Split('|'))
            {
                var a = piece.Split('>');
                if (a.Length != 2) continue;
                Pieces.Add(new KeyValuePair<List<Point>, Vector>(a[0].Split(';').Select(HostRecord.ParsePoint).ToList(), new Vector(HostRecord.ParsePoint(a[1]))));
            }
        }

        internal override void MoveBy(Vector by)
        {
            base.MoveBy(by);
            var g = Store.Plane.DirToGlobal(by);
            for (int i = 0; i < Pieces.Count; i++)
                Pieces[i] = new KeyValuePair<List<Point>, Vector>(Pieces[i].Key.Select(p => p + g).ToList(), Pieces[i].Value);
        }

        internal override PartShape Shape(Frame plane)
        {
            var sh = new PartShape();
            foreach (var p in Pieces)
            {
                var c = p.Key;
                var top = c.Select(x => x + p.Value).ToList();
                sh.Faces.Add(new List<IList<Point>> { c });
                sh.Faces.Add(new List<IList<Point>> { top });
                for (int i = 0; i < c.Count; i++)
                    sh.Faces.Add(new List<IList<Point>> { new List<Point> { c[i], c[(i + 1) % c.Count], top[(i + 1) % c.Count], top[i] } });
                sh.Volume += PartGeometry.Area(c, PartGeometry.Normal(c)) * System.Math.Abs(Vector.Dot(p.Value, PartGeometry.Normal(c)));
            }
            var first = Pieces.Count > 0 ? Pieces[0].Key : new List<Point> { new Point(), new Point(1, 0, 0) };
            sh.Frame = new Frame(first[0], new Vector(first[1] - first[0]), Pieces.Count > 0 ? Vector.Cross(Pieces[0].Value, new Vector(first[1] - first[0])) : new Vector(0, 1, 0));
            sh.ReferenceLine = Pieces.SelectMany(p => p.Key).ToList();
            sh.Measure();
            return sh;
        }
    }
}
