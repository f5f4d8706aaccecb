// Stand-in for the host CAD program's API: the base of reinforcing bars (single bars, groups, meshes) in a father part.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Host;

    public abstract class Reinforcement : ModelObject
    {
        public ModelObject Father { get; set; }
        public string Name { get; set; } = "";
        public int Class { get; set; }
        public string Grade { get; set; } = "";
        public NumberingSeries NumberingSeries { get; set; } = new NumberingSeries();
        [ListOf(typeof(double))]
        public ArrayList RadiusValues { get; set; } = new ArrayList();
        public RebarHookData StartHook { get; set; } = new RebarHookData();
        public RebarHookData EndHook { get; set; } = new RebarHookData();

        /// <summary>Each bar's centre line (in the current work plane) with its diameter and bending radii.</summary>
        public abstract ArrayList GetRebarGeometries(bool withHooks);

        /// <summary>The bar diameter of a size: the rebar catalog's (`Rebar size=12 grade=B500 diameter=12`), else the size's number.</summary>
        internal double Diameter(string size)
        {
            var r = ModelFile.Current.Records.FirstOrDefault(x => x.Type == "Rebar" && x["size"] == size && (!x.Has("grade") || x["grade"] == Grade))
                    ?? ModelFile.Current.Records.FirstOrDefault(x => x.Type == "Rebar" && x["size"] == size);
            if (r != null && r.Has("diameter")) return r.GetDouble("diameter", 0);
            var m = Regex.Match(size ?? "", @"\d+(\.\d+)?");
            return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>The values as the model holds them (this object's while it is not inserted).</summary>
        internal T Stored<T>() where T : Reinforcement
        {
            var r = Record;
            return r == null ? (T)this : (T)Store.Load(r);
        }
    }
}
