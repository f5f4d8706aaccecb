// Stand-in for the host CAD program: the model database, held in memory and kept as records of the model file.
namespace Tekla.Structures.Host
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Model;

    /// <summary>
    /// The model objects of the open model file, one record each (type word = API class name, `id=N`, values by API
    /// member name, coordinates global). Objects in the parts' hands are copies: Insert/Modify write them here,
    /// Select reads them, in the coordinates of the current work plane. Kept as side "model" of the model file;
    /// saving the file writes the records (and the `Selected` lines) back.
    /// </summary>
    public class ModelStore
    {
        public static ModelStore Current { get { return ModelFile.Current.Side("model", f => new ModelStore(f)); } }

        static Dictionary<string, Type> types;

        /// <summary>Record types the store owns: every model object class, by name.</summary>
        public static Dictionary<string, Type> Types
        {
            get
            {
                if (types == null)
                    types = typeof(ModelObject).Assembly.GetTypes()
                        .Where(t => typeof(ModelObject).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace == typeof(ModelObject).Namespace)
                        .ToDictionary(t => t.Name, t => t);
                return types;
            }
        }

        public readonly ModelFile File;
        /// <summary>All object records in model order.</summary>
        public readonly List<HostRecord> Objects = new List<HostRecord>();
        /// <summary>The objects selected in the model view (from and to `Selected id=N` lines).</summary>
        public readonly List<int> Selected = new List<int>();
        /// <summary>Ids inserted since the model was loaded (still there), in order.</summary>
        public readonly List<int> Inserted = new List<int>();
        /// <summary>Ids of loaded objects modified since.</summary>
        public readonly List<int> Modified = new List<int>();
        /// <summary>Loaded objects deleted since, as they last were.</summary>
        public readonly List<HostRecord> Deleted = new List<HostRecord>();
        /// <summary>Objects the host made by itself (a part's own assembly): not listed as inserted.</summary>
        readonly HashSet<int> implicitIds = new HashSet<int>();
        /// <summary>How many times CommitChanges was called.</summary>
        public int Commits;
        /// <summary>When above 0, the id of the component whose run inserts objects (they get `component=ID`).</summary>
        public int Owner;
        /// <summary>Called with a component's record after it is inserted or modified (the runner may run the plugin it names).</summary>
        public static Action<HostRecord> ComponentRun;
        /// <summary>The current work plane (global by default).</summary>
        public Frame Plane = new Frame();

        readonly Dictionary<int, HostRecord> byId = new Dictionary<int, HostRecord>();
        int nextId = 1;
        int loadDepth;

        public ModelStore(ModelFile file)
        {
            File = file;
            foreach (var r in file.Records)
            {
                var t = Types.Keys.FirstOrDefault(k => string.Equals(k, r.Type, StringComparison.OrdinalIgnoreCase));
                if (t == null) continue;
                r.Type = t;
                Canonical(r);
            }
            foreach (var r in file.Records)
            {
                if (r.Type == "Selected") { Selected.AddRange(Ids(r["id"])); continue; }
                if (!Types.ContainsKey(r.Type)) continue;
                int id = r.GetInt("id", 0);
                if (id > 0 && !byId.ContainsKey(id)) { byId[id] = r; nextId = Math.Max(nextId, id + 1); }
            }
            foreach (var r in file.Records)
            {
                if (!Types.ContainsKey(r.Type)) continue;
                if (r.GetInt("id", 0) <= 0 || byId[r.GetInt("id", 0)] != r) { SetId(r, nextId); byId[nextId++] = r; }
                Objects.Add(r);
            }
            foreach (var r in Objects.ToList())
                if (typeof(Part).IsAssignableFrom(Types[r.Type]) && AssemblyOf(IdOf(r)) == null) NewAssembly(IdOf(r), false);
            file.Savers.Add(Save);
        }

        static readonly string[] ownKeys =
        {
            "id", "guid", "component", "MainPart", "Secondaries", "SubAssemblies", "Primary", "Input", "ReferencePoint", "InputPositions",
            "OtherPartsToBolt", "BoltDistX", "BoltDistY", "Pieces", "Line", "Unbondings", "Polymesh.Vertices", "Polymesh.Faces", "Polymesh.Holes", "OperativePart"
        };

        /// <summary>Spells a hand-written record's keys as the store does (keys are read without regard to case).</summary>
        static void Canonical(HostRecord r)
        {
            var names = new List<string>(ownKeys);
            names.AddRange(RecordMapper.KeysOf(Types[r.Type]));
            for (int i = 0; i < r.Values.Count; i++)
            {
                var k = r.Values[i].Key;
                string c = null;
                foreach (var prefix in new[] { "UDA:", "ATTR:", "REPORT:" })
                    if (k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) c = prefix + k.Substring(prefix.Length);
                if (c == null) c = names.FirstOrDefault(n => string.Equals(n, k, StringComparison.OrdinalIgnoreCase));
                if (c == null && k.StartsWith("OperativePart.", StringComparison.OrdinalIgnoreCase)) c = "OperativePart." + k.Substring(14);
                if (c != null && c != k) r.Values[i] = new KeyValuePair<string, string>(c, r.Values[i].Value);
            }
        }

        void Save(ModelFile file)
        {
            var names = Types.Keys.Concat(new[] { "Selected" }).ToList();
            var recs = Objects.Concat(Selected.Select(id => { var s = new HostRecord("Selected"); s.Set("id", id); return s; }));
            file.Replace(names, recs.ToList());
        }

        /// <summary>Gives the record the id, as its first key.</summary>
        internal static void SetId(HostRecord r, int id)
        {
            r["id"] = null;
            r.Values.Insert(0, new KeyValuePair<string, string>("id", id.ToString(CultureInfo.InvariantCulture)));
        }

        public static int IdOf(HostRecord r) { return r.GetInt("id", 0); }

        /// <summary>Ids from `1,2,3` text.</summary>
        public static List<int> Ids(string text)
        {
            var list = new List<int>();
            if (string.IsNullOrEmpty(text)) return list;
            foreach (var s in text.Split(',', ';', ' '))
            {
                int v;
                if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) list.Add(v);
            }
            return list;
        }

        public static string IdText(IEnumerable<int> ids) { return string.Join(",", ids.Select(i => i.ToString(CultureInfo.InvariantCulture))); }

        /// <summary>Keeps the ids of the inserted objects under key (none: the key is dropped).</summary>
        internal static void SetIds(HostRecord r, string key, System.Collections.IEnumerable objects)
        {
            var ids = objects.OfType<ModelObject>().Select(o => o.Identifier.ID).Where(i => i > 0).ToList();
            r[key] = ids.Count > 0 ? IdText(ids) : null;
        }

        /// <summary>The objects of `1,2,3` text that are in the model.</summary>
        internal System.Collections.ArrayList LoadAll(string ids) { return new System.Collections.ArrayList(Ids(ids).Select(Load).Where(o => o != null).ToList()); }

        public HostRecord this[int id] { get { HostRecord r; return byId.TryGetValue(id, out r) ? r : null; } }

        public static Guid GuidOf(HostRecord r)
        {
            Guid g;
            var s = r["guid"];
            if (s != null && Guid.TryParse(s, out g)) return g;
            return new Guid(IdOf(r), 0, 0, new byte[8]);
        }

        /// <summary>The record an identifier names (by ID, else by GUID), or null.</summary>
        public HostRecord Find(Identifier ident)
        {
            if (ident == null) return null;
            if (ident.ID > 0) return this[ident.ID];
            if (ident.GUID != Guid.Empty) return Objects.FirstOrDefault(r => GuidOf(r) == ident.GUID);
            return null;
        }

        /// <summary>A new object read from the record with this id, or null.</summary>
        public ModelObject Load(int id)
        {
            var r = this[id];
            return r == null ? null : Load(r);
        }

        public ModelObject Load(HostRecord r)
        {
            var o = (ModelObject)Activator.CreateInstance(Types[r.Type], true);
            if (loadDepth > 3) { o.Identifier = new Identifier(IdOf(r)); o.Identifier.GUID = GuidOf(r); return o; }
            loadDepth++;
            try { o.ReadFrom(this, r); }
            finally { loadDepth--; }
            return o;
        }

        public IEnumerable<HostRecord> OfType<T>() where T : ModelObject
        {
            return Objects.Where(r => typeof(T).IsAssignableFrom(Types[r.Type])).ToList();
        }

        public HostRecord Add(HostRecord r, bool listed = true)
        {
            int id = nextId++;
            SetId(r, id);
            Objects.Add(r);
            byId[id] = r;
            if (listed) Inserted.Add(id); else implicitIds.Add(id);
            return r;
        }

        public void Touch(int id)
        {
            if (!Inserted.Contains(id) && !Modified.Contains(id) && !implicitIds.Contains(id) && byId.ContainsKey(id)) Modified.Add(id);
        }

        public void Remove(int id)
        {
            HostRecord r;
            if (!byId.TryGetValue(id, out r)) return;
            byId.Remove(id);
            Objects.Remove(r);
            Selected.Remove(id);
            Modified.Remove(id);
            if (Inserted.Remove(id) || implicitIds.Remove(id)) return;
            Deleted.Add(r);
        }

        // ----- assemblies -----

        /// <summary>The assembly record that holds the part or sub-assembly directly, or null.</summary>
        public HostRecord AssemblyOf(int id)
        {
            foreach (var a in Objects)
            {
                if (a.Type != "Assembly") continue;
                if (a.GetInt("MainPart", 0) == id || Ids(a["Secondaries"]).Contains(id) || Ids(a["SubAssemblies"]).Contains(id)) return a;
            }
            return null;
        }

        /// <summary>A new assembly with the part as main part (the host gives every part one).</summary>
        public HostRecord NewAssembly(int mainPart, bool listed)
        {
            var a = new HostRecord("Assembly");
            a.Set("MainPart", mainPart);
            return Add(a, listed);
        }

        /// <summary>Takes the object out of the assembly that holds it; an emptied assembly is deleted.</summary>
        public void Detach(int id)
        {
            var a = AssemblyOf(id);
            if (a == null) return;
            var secs = Ids(a["Secondaries"]);
            var subs = Ids(a["SubAssemblies"]);
            if (a.GetInt("MainPart", 0) == id)
            {
                a["MainPart"] = null;
                if (secs.Count > 0) { a.Set("MainPart", secs[0]); secs.RemoveAt(0); }
            }
            secs.Remove(id);
            subs.Remove(id);
            a["Secondaries"] = secs.Count > 0 ? IdText(secs) : null;
            a["SubAssemblies"] = subs.Count > 0 ? IdText(subs) : null;
            if (!a.Has("MainPart") && subs.Count == 0) { Detach(IdOf(a)); Remove(IdOf(a)); }
            else Touch(IdOf(a));
        }

        /// <summary>Puts a part (as secondary) or an assembly (as sub-assembly) into the assembly.</summary>
        public void Attach(HostRecord assembly, int id)
        {
            var r = this[id];
            if (r == null || r == assembly || AssemblyOf(id) == assembly) return;
            Detach(id);
            bool isAssembly = r.Type == "Assembly";
            if (!isAssembly && !assembly.Has("MainPart")) { assembly.Set("MainPart", id); return; }
            string key = isAssembly ? "SubAssemblies" : "Secondaries";
            var list = Ids(assembly[key]);
            list.Add(id);
            assembly[key] = IdText(list);
        }

        /// <summary>Every part of the assembly and of its sub-assemblies.</summary>
        public List<int> PartsOf(HostRecord assembly)
        {
            var list = new List<int>();
            if (assembly.Has("MainPart")) list.Add(assembly.GetInt("MainPart", 0));
            list.AddRange(Ids(assembly["Secondaries"]));
            foreach (var s in Ids(assembly["SubAssemblies"])) if (this[s] != null) list.AddRange(PartsOf(this[s]));
            return list;
        }

        // ----- what changed -----

        /// <summary>One line for an object: its record as it stands in the model file.</summary>
        public static string Describe(HostRecord r) { return r.ToString(); }

        public string Describe(int id) { var r = this[id]; return r == null ? "id=" + id : Describe(r); }

        /// <summary>What was inserted, modified and deleted since the model was loaded, one line each.</summary>
        public List<string> Changes()
        {
            var lines = new List<string>();
            lines.AddRange(Inserted.Select(id => "inserted " + Describe(id)));
            lines.AddRange(Modified.Select(id => "modified " + Describe(id)));
            lines.AddRange(Deleted.Select(r => "deleted " + Describe(r)));
            return lines;
        }
    }
}
