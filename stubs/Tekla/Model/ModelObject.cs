// Stand-in for the host CAD program's API: a model object kept in the model store (insert, modify, delete, select, properties).
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public abstract class ModelObject : Object
    {
        public enum ModelObjectEnum
        {
            UNKNOWN, BEAM, POLYBEAM, CONTOURPLATE, BENT_PLATE, ASSEMBLY, BOOLEANPART, FITTING, CUTPLANE, SURFACE_TREATMENT,
            WELD, POLYGON_WELD, BOLT_ARRAY, COMPONENT, CONNECTION, DETAIL, SEAM, CUSTOM_PART,
            LOAD_POINT, GRID, REFERENCE_MODEL, SINGLEREBAR, REBARGROUP, REBARMESH, SURFACE_OBJECT
        }

        /// <summary>User properties set on an object that is not in the model yet; written when it is inserted.</summary>
        readonly Dictionary<string, string> pendingUda = new Dictionary<string, string>();

        internal static ModelStore Store { get { return ModelStore.Current; } }

        /// <summary>This object's record in the model, or null.</summary>
        internal HostRecord Record { get { return Store.Find(Identifier); } }

        // ----- database -----

        public virtual bool Insert()
        {
            var s = Store;
            if (!CanInsert(s)) return false;
            var r = new HostRecord(GetType().Name);
            if (s.Owner > 0) r.Set("component", s.Owner);
            WriteTo(s, r);
            foreach (var kv in pendingUda) r["UDA:" + kv.Key] = kv.Value;
            pendingUda.Clear();
            s.Add(r);
            Identifier = new Identifier(ModelStore.IdOf(r)) { GUID = ModelStore.GuidOf(r) };
            AfterInsert(s, r);
            return true;
        }

        public virtual bool Modify()
        {
            var s = Store;
            var r = Record;
            if (r == null || r.Type != GetType().Name) return false;
            WriteTo(s, r);
            s.Touch(ModelStore.IdOf(r));
            AfterModify(s, r);
            return true;
        }

        public virtual bool Delete()
        {
            var s = Store;
            var r = Record;
            if (r == null) return false;
            int id = ModelStore.IdOf(r);
            BeforeDelete(s, r);
            foreach (var d in Dependents(s, id)) { var o = s.Load(d); if (o != null) o.Delete(); }
            s.Remove(id);
            return true;
        }

        public virtual bool Select()
        {
            var s = Store;
            var r = Record;
            if (r == null || !GetType().IsAssignableFrom(ModelStore.Types[r.Type])) return false;
            ReadFrom(s, r);
            return true;
        }

        /// <summary>Objects that go when this one is deleted: its cuts and treatments, welds and bolts on it, a component's objects.</summary>
        static List<int> Dependents(ModelStore s, int id)
        {
            string t = id.ToString(CultureInfo.InvariantCulture);
            return s.Objects.Where(o => RecordMapper.Get(o, "Father") == t || o["component"] == t
                                        || RecordMapper.Get(o, "MainObject") == t || RecordMapper.Get(o, "SecondaryObject") == t
                                        || RecordMapper.Get(o, "PartToBoltTo") == t)
                .Select(ModelStore.IdOf).ToList();
        }

        /// <summary>Moves the object's points by the vector (current work plane).</summary>
        internal virtual void MoveBy(Vector by) { RecordMapper.Translate(this, by); }

        internal virtual bool CanInsert(ModelStore s) { return true; }
        internal virtual void AfterInsert(ModelStore s, HostRecord r) { }
        internal virtual void AfterModify(ModelStore s, HostRecord r) { }
        internal virtual void BeforeDelete(ModelStore s, HostRecord r) { }

        internal virtual void WriteTo(ModelStore s, HostRecord r) { RecordMapper.Write(this, r, s.Plane); }

        internal virtual void ReadFrom(ModelStore s, HostRecord r)
        {
            Identifier = new Identifier(ModelStore.IdOf(r)) { GUID = ModelStore.GuidOf(r) };
            RecordMapper.Read(this, r, s.Plane);
        }

        // ----- relations -----

        /// <summary>The objects that hang on this one (cuts, fittings, treatments) or that a component made.</summary>
        public ModelObjectEnumerator GetChildren()
        {
            var r = Record;
            if (r == null) return new ModelObjectEnumerator(new List<int>());
            string t = ModelStore.IdOf(r).ToString(CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(Store.Objects.Where(o => RecordMapper.Get(o, "Father") == t || o["component"] == t).Select(ModelStore.IdOf).ToList());
        }

        /// <summary>The component whose run made this object, or null.</summary>
        public BaseComponent GetFatherComponent()
        {
            var r = Record;
            return r == null ? null : Store.Load(r.GetInt("component", 0)) as BaseComponent;
        }

        /// <summary>The object's own coordinate system, in the current work plane.</summary>
        public virtual CoordinateSystem GetCoordinateSystem() { return new CoordinateSystem(); }

        // ----- user properties (UDA:NAME=value in the record) -----

        string GetUda(string name)
        {
            var r = Record;
            if (r == null) { string v; return pendingUda.TryGetValue(name, out v) ? v : null; }
            return r["UDA:" + name];
        }

        bool SetUda(string name, string value)
        {
            if (string.IsNullOrEmpty(name)) return false;
            var r = Record;
            if (r == null) { pendingUda[name] = value; return true; }
            r["UDA:" + name] = value;
            Store.Touch(ModelStore.IdOf(r));
            return true;
        }

        internal static string DoubleText(double v)
        {
            var s = HostRecord.Format(v);
            return s.IndexOfAny(new[] { '.', 'E', 'e' }) < 0 && !double.IsNaN(v) && !double.IsInfinity(v) ? s + ".0" : s;
        }

        internal static bool ToInt(object v, ref int value)
        {
            if (v == null) return false;
            if (v is int) { value = (int)v; return true; }
            if (v is double) { value = (int)Math.Round((double)v); return true; }
            int i;
            if (!int.TryParse(v.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return false;
            value = i; return true;
        }

        internal static bool ToDouble(object v, ref double value)
        {
            if (v == null) return false;
            if (v is double) { value = (double)v; return true; }
            if (v is int) { value = (int)v; return true; }
            double d;
            if (!double.TryParse(v.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return false;
            value = d; return true;
        }

        internal static string ToText(object v)
        {
            if (v is double) return HostRecord.Format((double)v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>A stored text as the host keeps it: int, else double, else string.</summary>
        internal static object Typed(string text)
        {
            int i; double d;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return text;
        }

        public bool GetUserProperty(string name, ref string value) { var v = GetUda(name); if (v == null) return false; value = v; return true; }
        public bool GetUserProperty(string name, ref int value) { return ToInt(GetUda(name), ref value); }
        public bool GetUserProperty(string name, ref double value) { return ToDouble(GetUda(name), ref value); }

        public bool SetUserProperty(string name, string value) { return SetUda(name, value ?? ""); }
        public bool SetUserProperty(string name, int value) { return SetUda(name, value.ToString(CultureInfo.InvariantCulture)); }
        public bool SetUserProperty(string name, double value) { return SetUda(name, DoubleText(value)); }

        internal IEnumerable<KeyValuePair<string, string>> UserProperties
        {
            get { var r = Record; return r == null ? pendingUda.ToList() : r.UserProperties.ToList(); }
        }

        /// <summary>All user properties: name -> int, double or string.</summary>
        public bool GetAllUserProperties(ref Hashtable values)
        {
            if (values == null) values = new Hashtable();
            foreach (var kv in UserProperties) values[kv.Key] = Typed(kv.Value);
            return true;
        }

        public bool GetStringUserProperties(ref Hashtable values) { return Fill(ref values, v => v is string); }
        public bool GetIntegerUserProperties(ref Hashtable values) { return Fill(ref values, v => v is int); }
        public bool GetDoubleUserProperties(ref Hashtable values) { return Fill(ref values, v => v is double); }

        bool Fill(ref Hashtable values, Func<object, bool> kind)
        {
            if (values == null) values = new Hashtable();
            foreach (var kv in UserProperties) { var v = Typed(kv.Value); if (kind(v)) values[kv.Key] = v; }
            return true;
        }

        // ----- report properties -----

        public bool GetReportProperty(string name, ref string value) { var v = ReportProperties.Get(this, name); if (v == null) return false; value = ToText(v); return true; }
        public bool GetReportProperty(string name, ref int value) { return ToInt(ReportProperties.Get(this, name), ref value); }
        public bool GetReportProperty(string name, ref double value) { return ToDouble(ReportProperties.Get(this, name), ref value); }

        /// <summary>The named string, double and int report properties that have a value, into values.</summary>
        public bool GetAllReportProperties(ArrayList stringNames, ArrayList doubleNames, ArrayList intNames, ref Hashtable values)
        {
            if (values == null) values = new Hashtable();
            bool any = false;
            foreach (string n in stringNames ?? new ArrayList()) { string v = null; if (GetReportProperty(n, ref v)) { values[n] = v; any = true; } }
            foreach (string n in doubleNames ?? new ArrayList()) { double v = 0; if (GetReportProperty(n, ref v)) { values[n] = v; any = true; } }
            foreach (string n in intNames ?? new ArrayList()) { int v = 0; if (GetReportProperty(n, ref v)) { values[n] = v; any = true; } }
            return any;
        }

        public bool GetDoubleReportProperties(ArrayList names, ref Hashtable values) { return GetAllReportProperties(null, names, null, ref values); }
    }
}
