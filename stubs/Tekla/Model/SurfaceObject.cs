// Stand-in for the host CAD program's API: a surface (a faceted shape) that belongs to a father part.
namespace Tekla.Structures.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>The shape is kept as `Polymesh.Vertices=x,y,z;... Polymesh.Faces=0,1,2;...` (global), holes as `Polymesh.Holes=face:i,j,k/...;...`.</summary>
    public class SurfaceObject : ModelObject
    {
        public ModelObject Father { get; set; }
        public string Name { get; set; } = "";
        public string Class { get; set; } = "";
        public bool CreateHoles { get; set; }
        [NotStored]
        public FacetedBrep Polymesh { get; set; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            if (Polymesh == null) return;
            r.Set("Polymesh.Vertices", Polymesh.Vertices.Select(v => s.Plane.ToGlobal(v)));
            r["Polymesh.Faces"] = string.Join(";", Polymesh.OuterWires.Select(w => string.Join(",", w)));
            var holes = Polymesh.InnerWires == null ? new List<string>() : Polymesh.InnerWires.Select(kv => kv.Key + ":" + string.Join("/", kv.Value.Select(w => string.Join(",", w)))).ToList();
            r["Polymesh.Holes"] = holes.Count > 0 ? string.Join(";", holes) : null;
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            var vk = RecordMapper.Find(r, "Polymesh.Vertices");
            if (vk == null) return;
            var vertices = r.GetPoints(vk).Select(p => new Vector(s.Plane.ToLocal(p))).ToArray();
            var faces = (RecordMapper.Get(r, "Polymesh.Faces") ?? "").Split(';').Where(f => f.Length > 0)
                .Select(f => f.Split(',').Select(int.Parse).ToArray()).ToArray();
            var holes = new Dictionary<int, int[][]>();
            foreach (var h in (RecordMapper.Get(r, "Polymesh.Holes") ?? "").Split(';').Where(x => x.Contains(":")))
            {
                var a = h.Split(':');
                holes[int.Parse(a[0])] = a[1].Split('/').Select(w => w.Split(',').Select(int.Parse).ToArray()).ToArray();
            }
            Polymesh = new FacetedBrep(vertices, faces, holes);
        }
    }
}
