// Stand-in for the host CAD program's API: the base of components, connections, details, seams and custom parts.
namespace Tekla.Structures.Model
{
    using System.Globalization;
    using Tekla.Structures.Host;

    /// <summary>
    /// Attributes are kept in the record as `ATTR:name=value`; LoadAttributesFromFile keeps the file's name
    /// (`AttributeFile=standard`). The host does not run the component here: ModelStore.ComponentRun, when set, is
    /// called after a component is inserted or modified.
    /// </summary>
    public abstract class BaseComponent : ModelObject
    {
        public string Name { get; set; } = "";
        public int Number { get; set; }
        public string AttributeFile { get; set; } = "";

        readonly System.Collections.Generic.Dictionary<string, string> attributes = new System.Collections.Generic.Dictionary<string, string>();

        public bool LoadAttributesFromFile(string fileName) { AttributeFile = fileName ?? ""; return !string.IsNullOrEmpty(fileName); }

        public bool SetAttribute(string name, string value) { attributes[name] = value ?? ""; return true; }
        public bool SetAttribute(string name, int value) { attributes[name] = value.ToString(CultureInfo.InvariantCulture); return true; }
        public bool SetAttribute(string name, double value) { attributes[name] = DoubleText(value); return true; }

        public bool GetAttribute(string name, ref string value) { string v; if (!attributes.TryGetValue(name, out v)) return false; value = v; return true; }
        public bool GetAttribute(string name, ref int value) { string v; return attributes.TryGetValue(name, out v) && ToInt(v, ref value); }
        public bool GetAttribute(string name, ref double value) { string v; return attributes.TryGetValue(name, out v) && ToDouble(v, ref value); }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            foreach (var kv in attributes) r["ATTR:" + kv.Key] = kv.Value;
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            attributes.Clear();
            foreach (var kv in r.Values) if (kv.Key.StartsWith("ATTR:")) attributes[kv.Key.Substring(5)] = kv.Value;
        }

        internal override void AfterInsert(ModelStore s, HostRecord r) { if (ModelStore.ComponentRun != null) ModelStore.ComponentRun(r); }
        internal override void AfterModify(ModelStore s, HostRecord r) { if (ModelStore.ComponentRun != null) ModelStore.ComponentRun(r); }
    }
}
