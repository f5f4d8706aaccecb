// Stand-in for the host CAD program's API: an object of the drawings database (a drawing or a drawing object).
namespace Tekla.Structures.Drawing
{
    using System.Collections.Generic;
    using System.Globalization;
    using Tekla.Structures.Host;

    public abstract class DatabaseObject
    {
        /// <summary>The record id in the drawing store; 0 while not inserted.</summary>
        internal int Id;
        /// <summary>User properties set before the object is inserted.</summary>
        readonly Dictionary<string, string> pending = new Dictionary<string, string>();

        internal static DrawingStore Store { get { return DrawingStore.Current; } }
        internal HostRecord Record { get { return Id > 0 ? Store[Id] : null; } }

        public abstract bool Insert();
        public abstract bool Modify();
        public abstract bool Delete();
        public abstract bool Select();

        public bool IsSameDatabaseObject(DatabaseObject other)
        {
            return other != null && Id > 0 && other.Id == Id && (other is Drawing) == (this is Drawing);
        }

        public Identifier GetIdentifier() { return new Identifier(Id); }

        /// <summary>Writes the user properties set before insertion into the new record.</summary>
        internal void FlushUserProperties(HostRecord r)
        {
            foreach (var kv in pending) r["UDA:" + kv.Key] = kv.Value;
            pending.Clear();
        }

        string GetUda(string name)
        {
            var r = Record;
            if (r != null) return r["UDA:" + name];
            string v;
            return pending.TryGetValue(name, out v) ? v : null;
        }

        bool SetUda(string name, string value)
        {
            if (string.IsNullOrEmpty(name)) return false;
            var r = Record;
            if (r == null) { pending[name] = value; return true; }
            r["UDA:" + name] = value;
            Store.Touch(Id);
            return true;
        }

        public bool GetUserProperty(string name, ref string value)
        {
            var s = GetUda(name);
            if (s == null) return false;
            value = s;
            return true;
        }

        public bool GetUserProperty(string name, ref int value)
        {
            int v;
            if (!int.TryParse(GetUda(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out v)) return false;
            value = v;
            return true;
        }

        public bool SetUserProperty(string name, string value) { return SetUda(name, value ?? ""); }
        public bool SetUserProperty(string name, int value) { return SetUda(name, value.ToString(CultureInfo.InvariantCulture)); }
        public bool SetUserProperty(string name, double value) { return SetUda(name, HostRecord.Format(value)); }
    }
}
