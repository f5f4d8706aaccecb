// Stand-in for the host CAD program's API: the project's information (one `ProjectInfo name=... number=...` line).
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Host;

    /// <summary>Keys are the member names (Name, ProjectNumber, Builder...); user properties as UDA:NAME=value. Modify writes the line.</summary>
    public class ProjectInfo
    {
        public string Name { get; set; } = "";
        public string ProjectNumber { get; set; } = "";
        public string Builder { get; set; } = "";
        public string Designer { get; set; } = "";
        public string Address { get; set; } = "";
        public string Object { get; set; } = "";
        public string Description { get; set; } = "";
        public string StartDate { get; set; } = "";
        public string EndDate { get; set; } = "";
        public string Info1 { get; set; } = "";
        public string Info2 { get; set; } = "";

        static HostRecord Line(bool create)
        {
            var f = ModelFile.Current;
            var r = f.Records.FirstOrDefault(x => x.Type == "ProjectInfo");
            if (r == null && create) { r = new HostRecord("ProjectInfo"); f.Records.Add(r); }
            return r;
        }

        public bool Select()
        {
            var r = Line(false);
            if (r != null) RecordMapper.Read(this, r, new Frame());
            return true;
        }

        public bool Modify() { RecordMapper.Write(this, Line(true), new Frame()); return true; }

        public bool GetUserProperty(string name, ref string value) { var r = Line(false); var v = r == null ? null : r["UDA:" + name]; if (v == null) return false; value = v; return true; }
        public bool GetUserProperty(string name, ref int value) { var r = Line(false); return r != null && ModelObject.ToInt(r["UDA:" + name], ref value); }
        public bool GetUserProperty(string name, ref double value) { var r = Line(false); return r != null && ModelObject.ToDouble(r["UDA:" + name], ref value); }

        public bool SetUserProperty(string name, string value) { Line(true)["UDA:" + name] = value ?? ""; return true; }
        public bool SetUserProperty(string name, int value) { Line(true)["UDA:" + name] = value.ToString(CultureInfo.InvariantCulture); return true; }
        public bool SetUserProperty(string name, double value) { Line(true)["UDA:" + name] = ModelObject.DoubleText(value); return true; }

        bool Fill(ref Hashtable values, System.Func<object, bool> kind)
        {
            if (values == null) values = new Hashtable();
            var r = Line(false);
            if (r != null) foreach (var kv in r.UserProperties) { var v = ModelObject.Typed(kv.Value); if (kind(v)) values[kv.Key] = v; }
            return true;
        }

        public bool GetStringUserProperties(ref Hashtable values) { return Fill(ref values, v => v is string); }
        public bool GetIntegerUserProperties(ref Hashtable values) { return Fill(ref values, v => v is int); }
        public bool GetDoubleUserProperties(ref Hashtable values) { return Fill(ref values, v => v is double); }
        public bool GetAllUserProperties(ref Hashtable values) { return Fill(ref values, v => true); }
    }
}
