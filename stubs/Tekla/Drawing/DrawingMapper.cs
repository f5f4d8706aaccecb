// Stand-in for the host CAD program's API: turns a drawing object's public values into record keys and back.
namespace Tekla.Structures.Drawing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// Keys are the API member names (`TextString`, `Attributes.Font.Height`...), read without regard to case. Points
    /// are `x,y,z` in view coordinates, point lists `;`-joined, coordinate systems `origin;axisX;axisY`, boxes `min;max`.
    /// Attribute values equal to a new attribute object's are left out.
    /// </summary>
    /// <summary>A value kept in one record key by its own text (placings, placing types).</summary>
    internal interface IDrawingText
    {
        string ToText();
    }

    internal static class DrawingMapper
    {
        static readonly Dictionary<Type, List<MemberInfo>> members = new Dictionary<Type, List<MemberInfo>>();
        static readonly Dictionary<Type, object> defaults = new Dictionary<Type, object>();

        static List<MemberInfo> Members(Type t)
        {
            List<MemberInfo> list;
            if (members.TryGetValue(t, out list)) return list;
            list = new List<MemberInfo>();
            var chain = new List<Type>();
            for (var x = t; x != null && x != typeof(object); x = x.BaseType) chain.Insert(0, x);
            foreach (var x in chain)
                foreach (var m in x.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).OrderBy(m => m.MetadataToken))
                {
                    if (m.IsDefined(typeof(NotStoredAttribute), true)) continue;
                    var f = m as FieldInfo;
                    var p = m as PropertyInfo;
                    if (f != null && !f.IsInitOnly && !f.IsLiteral) list.Add(f);
                    else if (p != null && p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && (p.GetSetMethod() != null || IsNested(p.PropertyType))) list.Add(p);
                }
            members[t] = list;
            return list;
        }

        static Type TypeOf(MemberInfo m) { var f = m as FieldInfo; return f != null ? f.FieldType : ((PropertyInfo)m).PropertyType; }
        static object GetValue(MemberInfo m, object o) { var f = m as FieldInfo; return f != null ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o, null); }
        static bool CanSet(MemberInfo m) { return m is FieldInfo || ((PropertyInfo)m).GetSetMethod() != null; }
        static void SetValue(MemberInfo m, object o, object v) { var f = m as FieldInfo; if (f != null) f.SetValue(o, v); else ((PropertyInfo)m).SetValue(o, v, null); }

        /// <summary>An attribute class of the drawing API: its values are kept under `Member.`.</summary>
        static bool IsNested(Type t)
        {
            return t.IsClass && t.Namespace == typeof(DrawingObject).Namespace && !typeof(DatabaseObject).IsAssignableFrom(t)
                   && t != typeof(PointList) && t != typeof(StringList) && !typeof(IDrawingText).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;
        }

        /// <summary>A new object of the type (attribute classes by their public constructor, drawing objects by their hidden one), or null.</summary>
        static object Default(Type t)
        {
            object d;
            if (!defaults.TryGetValue(t, out d))
            {
                try { d = Activator.CreateInstance(t, true); } catch (MissingMethodException) { d = null; }
                defaults[t] = d;
            }
            return d;
        }

        static bool IsGeometric(Type t) { return typeof(Point).IsAssignableFrom(t) || t == typeof(PointList) || t == typeof(CoordinateSystem) || t == typeof(AABB); }

        static string Text(Type t, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            if (RecordMapper.IsScalar(t)) return RecordMapper.ScalarText(t, v);
            if (v == null) return "";
            if (typeof(Point).IsAssignableFrom(t)) return HostRecord.Format((Point)v);
            if (t == typeof(PointList)) return string.Join(";", ((PointList)v).Cast<Point>().Select(HostRecord.Format));
            if (t == typeof(CoordinateSystem)) { var c = (CoordinateSystem)v; return HostRecord.Format(c.Origin) + ";" + HostRecord.Format(c.AxisX) + ";" + HostRecord.Format(c.AxisY); }
            if (t == typeof(AABB)) { var b = (AABB)v; return HostRecord.Format(b.MinPoint) + ";" + HostRecord.Format(b.MaxPoint); }
            if (t == typeof(Identifier)) return ((Identifier)v).ID.ToString(inv);
            if (v is IDrawingText) return ((IDrawingText)v).ToText();
            if (t == typeof(StringList)) return string.Join("|", (StringList)v);
            return null;
        }

        static bool TryParse(Type t, string s, out object v)
        {
            v = null;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (RecordMapper.IsScalar(t)) { v = RecordMapper.ParseScalar(t, s); return true; }
                if (s.Length == 0) return false;
                var pts = s.Split(';').Where(x => x.Trim().Length > 0).Select(HostRecord.ParsePoint).ToList();
                if (t == typeof(Vector)) { v = new Vector(pts[0]); return true; }
                if (typeof(Point).IsAssignableFrom(t)) { v = pts[0]; return true; }
                if (t == typeof(PointList)) { var l = new PointList(); foreach (var p in pts) l.Add(p); v = l; return true; }
                if (t == typeof(CoordinateSystem)) { v = new CoordinateSystem(pts[0], new Vector(pts[1]), new Vector(pts[2])); return true; }
                if (t == typeof(AABB)) { v = new AABB(pts[0], pts[1]); return true; }
                if (t == typeof(Identifier)) { v = new Identifier(int.Parse(s, NumberStyles.Integer, inv)); return true; }
                if (typeof(IDrawingText).IsAssignableFrom(t))
                {
                    var from = t.GetMethod("FromText", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                    v = from == null ? null : from.Invoke(null, new object[] { s });
                    return v != null && t.IsInstanceOfType(v);
                }
                if (t == typeof(StringList)) { var l = new StringList(); l.AddRange(s.Split('|')); v = l; return true; }
            }
            catch (FormatException) { }
            catch (ArgumentException) { }
            catch (OverflowException) { }
            catch (IndexOutOfRangeException) { }
            return false;
        }

        /// <summary>Writes obj's values into rec under prefix; other keys stay as they are.</summary>
        public static void Write(object obj, HostRecord rec, string prefix = "")
        {
            var def = Default(obj.GetType());
            foreach (var m in Members(obj.GetType()))
            {
                var t = TypeOf(m);
                var v = GetValue(m, obj);
                string key = prefix + m.Name;
                if (IsNested(t)) { if (v != null) Write(v, rec, key + "."); continue; }
                string text = v == null && t != typeof(string) ? null : Text(t, v);
                if (text == null && v != null) continue;
                if (text != null && def != null && !IsGeometric(t) && Text(t, GetValue(m, def)) == text) text = null;
                string old = Find(rec, key);
                if (old != null && old != key) rec[old] = null;
                rec[key] = text;
            }
        }

        public static string Find(HostRecord rec, string key)
        {
            foreach (var kv in rec.Values) if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)) return kv.Key;
            return null;
        }

        public static string Get(HostRecord rec, string key) { var k = Find(rec, key); return k == null ? null : rec[k]; }

        /// <summary>Reads obj's values from rec; keys that are not there leave the member as it is.</summary>
        public static void Read(object obj, HostRecord rec, string prefix = "")
        {
            foreach (var m in Members(obj.GetType()))
            {
                var t = TypeOf(m);
                string key = prefix + m.Name;
                if (IsNested(t))
                {
                    if (!rec.Values.Any(kv => kv.Key.StartsWith(key + ".", StringComparison.OrdinalIgnoreCase))) continue;
                    var inner = GetValue(m, obj);
                    if (inner == null) { if (!CanSet(m)) continue; inner = Activator.CreateInstance(t); SetValue(m, obj, inner); }
                    Read(inner, rec, key + ".");
                    continue;
                }
                string s = Get(rec, key);
                object v;
                if (s == null || !CanSet(m) || !TryParse(t, s, out v)) continue;
                SetValue(m, obj, v);
            }
        }
    }
}
