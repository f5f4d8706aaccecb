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

        /// <summary>Reads the object from its record (the store's loader calls it).</summary>
        internal abstract void Load(HostRecord r);

        /// <summary>Writes the object's values into its record.</summary>
        internal abstract void Save(HostRecord r);

        public abstract bool Insert();

        /// <summary>Adds a record of the type holding the object's values and the user properties set before.</summary>
        internal bool InsertRecord(string type)
        {
            var r = new HostRecord(type);
            Store.Add(r);
            Id = DrawingStore.IdOf(r);
            Save(r);
            FlushUserProperties(r);
            return true;
        }

        public virtual bool Modify()
        {
            var r = Record;
            if (r == null) return false;
            Save(r);
            Store.Touch(Id);
            return true;
        }

        public virtual bool Delete()
        {
            if (Record == null) return false;
            Store.Remove(Id);
            Id = 0;
            return true;
        }

        public virtual bool Select()
        {
            var r = Record;
            if (r == null) return false;
            Load(r);
            return true;
        }

        public bool IsSameDatabaseObject(DatabaseObject other)
        {
            return other != null && Id > 0 && other.Id == Id && (other is Drawing) == (this is Drawing);
        }

        public Identifier GetIdentifier() { return new Identifier(Id); }

        /// <summary>Writes the user properties set before insertion into the new record.</summary>
        void FlushUserProperties(HostRecord r)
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
