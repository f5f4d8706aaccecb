// Stand-in for the host CAD program's API: an assembly (main part, secondary parts, sub-assemblies).
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// Kept as `Assembly id=N MainPart=ID Secondaries=ID,ID SubAssemblies=ID`. Every part has one (the host makes it
    /// on insert). Add/Remove/SetMainPart take effect on Modify (or Insert); the Get... methods read the model.
    /// </summary>
    public class Assembly : ModelObject, IAssemblable
    {
        public enum AssemblyTypeEnum { STEEL_ASSEMBLY, PRECAST_ASSEMBLY, IN_SITU_ASSEMBLY, TIMBER_ASSEMBLY, UNKNOWN_ASSEMBLY }

        public string Name { get; set; } = "";
        public NumberingSeries AssemblyNumber { get; set; } = new NumberingSeries();

        readonly List<KeyValuePair<bool, int>> pending = new List<KeyValuePair<bool, int>>();
        int pendingMain;

        public bool Add(IAssemblable item)
        {
            var obj = item as ModelObject;
            if (obj == null || obj.Record == null) return false;
            pending.Add(new KeyValuePair<bool, int>(true, IdOf(obj)));
            return true;
        }

        public bool Add(ArrayList objects)
        {
            bool ok = objects != null;
            if (ok) foreach (var o in objects) ok &= Add(o as IAssemblable);
            return ok;
        }

        public bool Remove(ModelObject obj)
        {
            if (obj == null || obj.Record == null) return false;
            pending.Add(new KeyValuePair<bool, int>(false, IdOf(obj)));
            return true;
        }

        public bool SetMainPart(Part part)
        {
            if (part == null || part.Record == null) return false;
            pendingMain = IdOf(part);
            return true;
        }

        static int IdOf(ModelObject o) { var r = o.Record; return r == null ? 0 : ModelStore.IdOf(r); }

        void Apply(ModelStore s, HostRecord r)
        {
            foreach (var op in pending)
            {
                if (op.Key) { s.Attach(r, op.Value); continue; }
                if (s.AssemblyOf(op.Value) != r) continue;
                s.Detach(op.Value);
                var o = s[op.Value];
                if (o != null && o.Type != "Assembly") s.NewAssembly(op.Value, false);
            }
            pending.Clear();
            if (pendingMain > 0)
            {
                int old = r.GetInt("MainPart", 0);
                if (old != pendingMain)
                {
                    s.Attach(r, pendingMain);
                    var secs = ModelStore.Ids(r["Secondaries"]);
                    secs.Remove(pendingMain);
                    if (old > 0) secs.Insert(0, old);
                    r.Set("MainPart", pendingMain);
                    r["Secondaries"] = secs.Count > 0 ? ModelStore.IdText(secs) : null;
                }
                pendingMain = 0;
            }
        }

        internal override bool CanInsert(ModelStore s) { return pending.Any(p => p.Key) || pendingMain > 0; }

        internal override void AfterInsert(ModelStore s, HostRecord r)
        {
            if (pendingMain <= 0) { var first = pending.First(p => p.Key); pendingMain = first.Value; }
            Apply(s, r);
        }

        internal override void AfterModify(ModelStore s, HostRecord r) { Apply(s, r); }

        /// <summary>Deleting an assembly deletes its parts and sub-assemblies.</summary>
        internal override void BeforeDelete(ModelStore s, HostRecord r)
        {
            var ids = new List<int>();
            if (r.Has("MainPart")) ids.Add(r.GetInt("MainPart", 0));
            ids.AddRange(ModelStore.Ids(r["Secondaries"]));
            ids.AddRange(ModelStore.Ids(r["SubAssemblies"]));
            r["MainPart"] = null; r["Secondaries"] = null; r["SubAssemblies"] = null;
            foreach (var id in ids) { var o = s.Load(id); if (o != null) o.Delete(); }
            s.Detach(ModelStore.IdOf(r));
        }

        /// <summary>A name and number taken from the main part stay unwritten.</summary>
        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            bool ownName = RecordMapper.Get(r, "Name") != null;
            bool ownNumber = RecordMapper.Find(r, "AssemblyNumber.Prefix") != null || RecordMapper.Find(r, "AssemblyNumber.StartNumber") != null;
            base.WriteTo(s, r);
            var main = s.Load(r.GetInt("MainPart", 0)) as Part;
            if (main == null) return;
            if (!ownName && Name == main.Name) r["Name"] = null;
            if (!ownNumber && AssemblyNumber.Prefix == main.AssemblyNumber.Prefix && AssemblyNumber.StartNumber == main.AssemblyNumber.StartNumber)
            {
                r["AssemblyNumber.Prefix"] = null;
                r["AssemblyNumber.StartNumber"] = null;
            }
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            var main = s.Load(r.GetInt("MainPart", 0)) as Part;
            if (main == null) return;
            if (RecordMapper.Get(r, "Name") == null) Name = main.Name;
            if (RecordMapper.Find(r, "AssemblyNumber.Prefix") == null && RecordMapper.Find(r, "AssemblyNumber.StartNumber") == null)
                AssemblyNumber = new NumberingSeries(main.AssemblyNumber.Prefix, main.AssemblyNumber.StartNumber);
        }

        /// <summary>The main part; an assembly left with sub-assemblies only (its main part deleted) gives its first sub-assembly's.</summary>
        public ModelObject GetMainPart()
        {
            var r = Record;
            if (r != null && !r.Has("MainPart") && r.Has("SubAssemblies"))
            {
                var sub = Store.Load(ModelStore.Ids(r["SubAssemblies"])[0]) as Assembly;
                return sub == null ? null : sub.GetMainPart();
            }
            return r == null ? null : Store.Load(r.GetInt("MainPart", 0));
        }

        public ArrayList GetSecondaries()
        {
            var r = Record;
            var list = new ArrayList();
            if (r != null) foreach (var id in ModelStore.Ids(r["Secondaries"])) { var o = Store.Load(id); if (o != null) list.Add(o); }
            return list;
        }

        public ArrayList GetSubAssemblies()
        {
            var r = Record;
            var list = new ArrayList();
            if (r != null) foreach (var id in ModelStore.Ids(r["SubAssemblies"])) { var o = Store.Load(id); if (o != null) list.Add(o); }
            return list;
        }

        /// <summary>The assembly this one is a sub-assembly of, or null.</summary>
        public Assembly GetAssembly()
        {
            var r = Record;
            if (r == null) return null;
            var a = Store.AssemblyOf(ModelStore.IdOf(r));
            return a == null ? null : (Assembly)Store.Load(a);
        }

        /// <summary>From the main part: cast in place, else by the material's catalog type (steel, concrete, timber).</summary>
        public AssemblyTypeEnum GetAssemblyType()
        {
            var main = GetMainPart() as Part;
            if (main == null) return AssemblyTypeEnum.UNKNOWN_ASSEMBLY;
            if (main.CastUnitType == Part.CastUnitTypeEnum.CAST_IN_PLACE) return AssemblyTypeEnum.IN_SITU_ASSEMBLY;
            var m = ModelFile.Current.Records.FirstOrDefault(x => x.Type == "Material" && x["name"] == main.Material.MaterialString);
            var type = m == null ? "" : (m["type"] ?? "").ToUpperInvariant();
            if (type.Contains("CONCRETE")) return AssemblyTypeEnum.PRECAST_ASSEMBLY;
            if (type.Contains("TIMBER")) return AssemblyTypeEnum.TIMBER_ASSEMBLY;
            if (type.Contains("STEEL")) return AssemblyTypeEnum.STEEL_ASSEMBLY;
            return AssemblyTypeEnum.UNKNOWN_ASSEMBLY;
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            var main = GetMainPart();
            return main == null ? base.GetCoordinateSystem() : main.GetCoordinateSystem();
        }
    }
}
