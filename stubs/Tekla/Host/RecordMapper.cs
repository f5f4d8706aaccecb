// Stand-in for the host CAD program: turns a model object's public values into a model-file record and back.
namespace Tekla.Structures.Host
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;

    /// <summary>A value kept in one record key by its own text (profiles, materials, contours, polygons...).</summary>
    public interface IRecordValue
    {
        /// <summary>True when the text holds coordinates (then it is always written and turned through the work plane).</summary>
        bool IsGeometric { get; }
        string ToText(Frame plane);
        void FromText(string text, Frame plane);
    }

    /// <summary>Keeps an ArrayList member whose items are numbers (`1;2`), points (`x,y,z;...`) or polygons (`x,y,z;...|...`).</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ListOfAttribute : Attribute
    {
        public readonly Type ItemType;
        public ListOfAttribute(Type itemType) { ItemType = itemType; }
    }

    /// <summary>Marks a public member that is not kept in the record.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class NotStoredAttribute : Attribute { }

    /// <summary>
    /// Keys are the API member names, the class's own first (`StartPoint`, `Profile`, `Position.Depth`, `PartNumber.Prefix`...), read without
    /// regard to case. Points are kept global and shown in the current work plane; values equal to a new object's are left out.
    /// </summary>
    public static class RecordMapper
    {
        static readonly Dictionary<Type, List<MemberInfo>> members = new Dictionary<Type, List<MemberInfo>>();
        static readonly Dictionary<Type, Dictionary<string, string>> defaults = new Dictionary<Type, Dictionary<string, string>>();

        static List<MemberInfo> Members(Type t)
        {
            List<MemberInfo> list;
            if (members.TryGetValue(t, out list)) return list;
            list = new List<MemberInfo>();
            var chain = new List<Type>();
            for (var x = t; x != null && x != typeof(object); x = x.BaseType) chain.Add(x);
            foreach (var x in chain)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                foreach (var m in x.GetMembers(flags).OrderBy(m => m.MetadataToken))
                {
                    if (m.IsDefined(typeof(NotStoredAttribute), true)) continue;
                    var f = m as FieldInfo;
                    var p = m as PropertyInfo;
                    if (f != null && !f.IsInitOnly && !f.IsLiteral) list.Add(f);
                    else if (p != null && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                             && p.GetSetMethod() != null && p.GetGetMethod() != null) list.Add(p);
                }
            }
            members[t] = list;
            return list;
        }

        static Type TypeOf(MemberInfo m) { var f = m as FieldInfo; return f != null ? f.FieldType : ((PropertyInfo)m).PropertyType; }
        static object GetValue(MemberInfo m, object o) { var f = m as FieldInfo; return f != null ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o, null); }
        static void SetValue(MemberInfo m, object o, object v) { var f = m as FieldInfo; if (f != null) f.SetValue(o, v); else ((PropertyInfo)m).SetValue(o, v, null); }

        static bool IsNested(Type t)
        {
            return t.IsClass && t != typeof(string) && t.Namespace == typeof(ModelObject).Namespace
                   && !typeof(ModelObject).IsAssignableFrom(t) && !typeof(IRecordValue).IsAssignableFrom(t);
        }

        /// <summary>Every key of obj with its text; geometric keys are added to geo.</summary>
        static void Collect(object obj, string prefix, Frame plane, List<KeyValuePair<string, string>> list, HashSet<string> geo, int depth)
        {
            foreach (var m in Members(obj.GetType()))
            {
                var t = TypeOf(m);
                var v = GetValue(m, obj);
                string key = prefix + m.Name, text = null;
                if (IsScalar(t)) text = ScalarText(t, v);
                else if (typeof(Vector).IsAssignableFrom(t)) { text = v == null ? "" : HostRecord.Format(plane.DirToGlobal((Vector)v)); geo.Add(key); }
                else if (typeof(Point).IsAssignableFrom(t)) { text = v == null ? "" : HostRecord.Format(plane.ToGlobal((Point)v)); geo.Add(key); }
                else if (t == typeof(Identifier)) text = v != null && ((Identifier)v).ID > 0 ? ((Identifier)v).ID.ToString(CultureInfo.InvariantCulture) : "";
                else if (typeof(ModelObject).IsAssignableFrom(t))
                {
                    var mo = v as ModelObject;
                    text = mo != null && mo.Identifier.ID > 0 ? mo.Identifier.ID.ToString(CultureInfo.InvariantCulture) : "";
                }
                else if (t == typeof(System.Collections.ArrayList) && m.IsDefined(typeof(ListOfAttribute), true))
                {
                    var item = ((ListOfAttribute)m.GetCustomAttributes(typeof(ListOfAttribute), true)[0]).ItemType;
                    var items = (System.Collections.ArrayList)v ?? new System.Collections.ArrayList();
                    if (item == typeof(Tekla.Structures.Model.Polygon)) { text = string.Join("|", items.Cast<Tekla.Structures.Model.Polygon>().Select(p => Contour.PointText(p.Points, plane))); geo.Add(key); }
                    else if (item == typeof(Point)) { text = Contour.PointText(items, plane); geo.Add(key); }
                    else text = string.Join(";", items.Cast<object>().Select(x => x is double ? HostRecord.Format((double)x) : Convert.ToString(x, CultureInfo.InvariantCulture)));
                }
                else if (typeof(IRecordValue).IsAssignableFrom(t))
                {
                    var rv = (IRecordValue)v;
                    text = rv == null ? "" : rv.ToText(plane);
                    if (rv == null ? IsGeometricType(t) : rv.IsGeometric) geo.Add(key);
                }
                else if (IsNested(t) && v != null && depth < 4) { Collect(v, key + ".", plane, list, geo, depth + 1); continue; }
                if (text != null) list.Add(new KeyValuePair<string, string>(key, text));
            }
        }

        static bool IsGeometricType(Type t)
        {
            try { var o = Activator.CreateInstance(t) as IRecordValue; return o != null && o.IsGeometric; } catch { return false; }
        }

        static Dictionary<string, string> Defaults(Type t)
        {
            Dictionary<string, string> d;
            if (defaults.TryGetValue(t, out d)) return d;
            d = new Dictionary<string, string>();
            try
            {
                var list = new List<KeyValuePair<string, string>>();
                Collect(Activator.CreateInstance(t, true), "", new Frame(), list, new HashSet<string>(), 0);
                foreach (var kv in list) d[kv.Key] = kv.Value;
            }
            catch (Exception) { }
            defaults[t] = d;
            return d;
        }

        /// <summary>Every key a record of this type has for its public values.</summary>
        public static IEnumerable<string> KeysOf(Type t)
        {
            var list = new List<KeyValuePair<string, string>>();
            try { Collect(Activator.CreateInstance(t, true), "", new Frame(), list, new HashSet<string>(), 0); }
            catch (Exception) { }
            return list.Select(kv => kv.Key);
        }

        /// <summary>Writes obj's values into rec, leaving other keys (id, UDA:..., REPORT:...) as they are.</summary>
        public static void Write(object obj, HostRecord rec, Frame plane) { Write(obj, rec, plane, ""); }

        /// <summary>The same, with every key prefixed (an object kept inside another's record).</summary>
        public static void Write(object obj, HostRecord rec, Frame plane, string prefix)
        {
            var list = new List<KeyValuePair<string, string>>();
            var geo = new HashSet<string>();
            Collect(obj, prefix, plane, list, geo, 0);
            var d = Defaults(obj.GetType());
            foreach (var kv in list)
            {
                string def;
                bool omit = !geo.Contains(kv.Key) && d.TryGetValue(kv.Key.Substring(prefix.Length), out def) && def == kv.Value;
                string old = Find(rec, kv.Key);
                if (old != null && old != kv.Key) rec[old] = null;
                rec[kv.Key] = omit ? null : kv.Value;
            }
        }

        /// <summary>Moves every point of obj (not its directions) by the vector: points, contours, polygons, point lists.</summary>
        public static void Translate(object obj, Vector by) { Translate(obj, by, 0); }

        static void Translate(object obj, Vector by, int depth)
        {
            foreach (var m in Members(obj.GetType()))
            {
                var t = TypeOf(m);
                var v = GetValue(m, obj);
                if (v == null || v is Vector) continue;
                if (v is Point) SetValue(m, obj, (Point)v + by);
                else if (v is Contour) Shift(((Contour)v).ContourPoints, by);
                else if (v is Tekla.Structures.Model.Polygon) Shift(((Tekla.Structures.Model.Polygon)v).Points, by);
                else if (v is System.Collections.ArrayList)
                {
                    foreach (var x in (System.Collections.ArrayList)v)
                        if (x is Tekla.Structures.Model.Polygon) Shift(((Tekla.Structures.Model.Polygon)x).Points, by);
                        else if (x is Point && !(x is Vector)) ((Point)x).Translate(by.X, by.Y, by.Z);
                }
                else if (IsNested(t) && depth < 4) Translate(v, by, depth + 1);
            }
        }

        static void Shift(System.Collections.IList points, Vector by)
        {
            foreach (var p in points) if (p is Point) ((Point)p).Translate(by.X, by.Y, by.Z);
        }

        /// <summary>The record's own spelling of key (any case), or null.</summary>
        public static string Find(HostRecord rec, string key)
        {
            foreach (var kv in rec.Values) if (kv.Key == key) return kv.Key;
            foreach (var kv in rec.Values) if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)) return kv.Key;
            return null;
        }

        /// <summary>The value under key (any case), or null.</summary>
        public static string Get(HostRecord rec, string key)
        {
            var k = Find(rec, key);
            return k == null ? null : rec[k];
        }

        /// <summary>Reads obj's values from rec; keys that are not there leave the member as it is.</summary>
        public static void Read(object obj, HostRecord rec, Frame plane) { Read(obj, "", rec, plane, 0); }

        public static void Read(object obj, HostRecord rec, Frame plane, string prefix) { Read(obj, prefix, rec, plane, 0); }

        static void Read(object obj, string prefix, HostRecord rec, Frame plane, int depth)
        {
            foreach (var m in Members(obj.GetType()))
            {
                var t = TypeOf(m);
                string key = prefix + m.Name;
                if (IsNested(t))
                {
                    if (depth >= 4 || !rec.Values.Any(kv => kv.Key.StartsWith(key + ".", StringComparison.OrdinalIgnoreCase))) continue;
                    var inner = GetValue(m, obj) ?? Activator.CreateInstance(t, true);
                    Read(inner, key + ".", rec, plane, depth + 1);
                    SetValue(m, obj, inner);
                    continue;
                }
                string s = Get(rec, key);
                if (s == null) continue;
                object v;
                if (t == typeof(System.Collections.ArrayList) && m.IsDefined(typeof(ListOfAttribute), true))
                    v = ParseList(((ListOfAttribute)m.GetCustomAttributes(typeof(ListOfAttribute), true)[0]).ItemType, s, plane);
                else if (!TryParse(t, s, plane, out v)) continue;
                SetValue(m, obj, v);
            }
        }

        static System.Collections.ArrayList ParseList(Type item, string s, Frame plane)
        {
            var list = new System.Collections.ArrayList();
            if (s.Trim().Length == 0) return list;
            if (item == typeof(Tekla.Structures.Model.Polygon))
                foreach (var poly in s.Split('|')) { var p = new Tekla.Structures.Model.Polygon(); foreach (Point q in Contour.ParsePoints(poly, plane)) p.Points.Add(new Point(q)); list.Add(p); }
            else if (item == typeof(Point)) foreach (Point q in Contour.ParsePoints(s, plane)) list.Add(new Point(q));
            else
                foreach (var x in s.Split(';'))
                {
                    object v;
                    if (TryParse(item, x, plane, out v)) list.Add(v);
                }
            return list;
        }

        /// <summary>Text, enum, bool and number types: kept as their own text (also in drawing records).</summary>
        internal static bool IsScalar(Type t)
        {
            return t == typeof(string) || t.IsEnum || t == typeof(bool) || t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(float);
        }

        internal static string ScalarText(Type t, object v)
        {
            if (t == typeof(string)) return (string)v ?? "";
            if (t.IsEnum) return v.ToString();
            if (t == typeof(bool)) return (bool)v ? "true" : "false";
            if (t == typeof(double) || t == typeof(float)) return HostRecord.Format(Convert.ToDouble(v));
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>The value of a scalar type from its text; throws on text that is not one.</summary>
        internal static object ParseScalar(Type t, string s)
        {
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s.Trim(), true);
            if (t == typeof(bool)) { s = s.Trim().ToLowerInvariant(); return s == "1" || s == "true" || s == "yes"; }
            if (t == typeof(int)) return int.Parse(s, NumberStyles.Integer, inv);
            if (t == typeof(long)) return long.Parse(s, NumberStyles.Integer, inv);
            if (t == typeof(double)) return double.Parse(s, NumberStyles.Float, inv);
            return float.Parse(s, NumberStyles.Float, inv);
        }

        static bool TryParse(Type t, string s, Frame plane, out object v)
        {
            v = null;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (IsScalar(t)) { v = ParseScalar(t, s); return true; }
                if (typeof(Vector).IsAssignableFrom(t)) { if (s.Length == 0) return false; v = plane.DirToLocal(new Vector(HostRecord.ParsePoint(s))); return true; }
                if (typeof(Point).IsAssignableFrom(t)) { if (s.Length == 0) return false; v = plane.ToLocal(HostRecord.ParsePoint(s)); return true; }
                if (t == typeof(Identifier)) { int n; if (!int.TryParse(s, NumberStyles.Integer, inv, out n)) return false; v = new Identifier(n); return true; }
                if (typeof(ModelObject).IsAssignableFrom(t))
                {
                    int id;
                    if (!int.TryParse(s, NumberStyles.Integer, inv, out id)) return false;
                    var o = ModelStore.Current.Load(id);
                    if (o != null && !t.IsInstanceOfType(o)) o = null;
                    v = o; return true;
                }
                if (typeof(IRecordValue).IsAssignableFrom(t))
                {
                    var rv = (IRecordValue)Activator.CreateInstance(t, true);
                    rv.FromText(s, plane);
                    v = rv; return true;
                }
            }
            catch (FormatException) { }
            catch (ArgumentException) { }
            catch (OverflowException) { }
            return false;
        }
    }
}
