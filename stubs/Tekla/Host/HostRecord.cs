// Stand-in for the host CAD program: one line of the model file, `Type key=value ...`.
namespace Tekla.Structures.Host
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Tekla.Structures.Geometry3d;

    /// <summary>One object of the model file: its type word and its values in file order.</summary>
    public class HostRecord
    {
        public string Type;
        public readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();

        public HostRecord(string type) { Type = type; }

        public string this[string key]
        {
            get { foreach (var kv in Values) if (kv.Key == key) return kv.Value; return null; }
            set
            {
                int i = Values.FindIndex(kv => kv.Key == key);
                if (value == null) { if (i >= 0) Values.RemoveAt(i); return; }
                if (i >= 0) Values[i] = new KeyValuePair<string, string>(key, value);
                else Values.Add(new KeyValuePair<string, string>(key, value));
            }
        }

        public bool Has(string key) { return this[key] != null; }

        public string Get(string key, string def) { return this[key] ?? def; }

        public int GetInt(string key, int def)
        {
            int v; return int.TryParse(this[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        public double GetDouble(string key, double def)
        {
            double v; return double.TryParse(this[key], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        public Point GetPoint(string key) { var s = this[key]; return s == null ? null : ParsePoint(s); }

        public List<Point> GetPoints(string key)
        {
            var s = this[key];
            return s == null ? new List<Point>() : s.Split(';').Where(p => p.Trim().Length > 0).Select(ParsePoint).ToList();
        }

        /// <summary>The user properties written as UDA:NAME=value.</summary>
        public IEnumerable<KeyValuePair<string, string>> UserProperties
        {
            get { return Values.Where(kv => kv.Key.StartsWith("UDA:")).Select(kv => new KeyValuePair<string, string>(kv.Key.Substring(4), kv.Value)); }
        }

        public void Set(string key, double value) { this[key] = Format(value); }
        public void Set(string key, int value) { this[key] = value.ToString(CultureInfo.InvariantCulture); }
        public void Set(string key, Point p) { this[key] = p == null ? null : Format(p); }
        public void Set(string key, IEnumerable<Point> points) { this[key] = string.Join(";", points.Select(Format)); }

        public static Point ParsePoint(string s)
        {
            var c = s.Split(',').Select(x => double.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToArray();
            return new Point(c[0], c.Length > 1 ? c[1] : 0, c.Length > 2 ? c[2] : 0);
        }

        public static string Format(double v) { return v.ToString("0.######", CultureInfo.InvariantCulture); }
        public static string Format(Point p) { return Format(p.X) + "," + Format(p.Y) + "," + Format(p.Z); }

        /// <summary>Reads one line; values with blanks stand in double quotes.</summary>
        public static HostRecord Parse(string line)
        {
            var tokens = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char ch in line.Trim())
            {
                if (ch == '"') { quoted = !quoted; any = true; continue; }
                if (char.IsWhiteSpace(ch) && !quoted)
                {
                    if (sb.Length > 0 || any) tokens.Add(sb.ToString());
                    sb.Clear(); any = false; continue;
                }
                sb.Append(ch);
            }
            if (sb.Length > 0 || any) tokens.Add(sb.ToString());
            if (tokens.Count == 0) return null;
            var rec = new HostRecord(tokens[0]);
            foreach (var t in tokens.Skip(1))
            {
                int eq = t.IndexOf('=');
                if (eq > 0 && t.StartsWith("UDA:")) eq = t.IndexOf('=', 4);
                if (eq < 0) rec.Values.Add(new KeyValuePair<string, string>(t, ""));
                else rec.Values.Add(new KeyValuePair<string, string>(t.Substring(0, eq), t.Substring(eq + 1)));
            }
            return rec;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(Type);
            foreach (var kv in Values)
            {
                string v = kv.Value ?? "";
                if (v.Length == 0 || v.Any(char.IsWhiteSpace) || v.Contains("\"")) v = "\"" + v.Replace("\"", "'") + "\"";
                sb.Append(' ').Append(kv.Key).Append('=').Append(v);
            }
            return sb.ToString();
        }
    }
}
