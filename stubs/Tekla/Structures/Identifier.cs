// Stand-in for the host CAD program's API: the identity of a model object (number and GUID).
namespace Tekla.Structures
{
    using System;

    [Serializable]
    public class Identifier
    {
        public int ID { get; set; }
        public Guid GUID { get; set; }

        public Identifier() { }
        public Identifier(int id) { ID = id; }
        public Identifier(Guid guid) { GUID = guid; }
        public Identifier(string guid) { Guid g; if (Guid.TryParse(guid, out g)) GUID = g; }

        public bool IsValid() { return ID > 0 || GUID != Guid.Empty; }

        public override bool Equals(object obj)
        {
            var o = obj as Identifier;
            if (o == null) return false;
            if (ID > 0 && o.ID > 0) return ID == o.ID;
            return GUID == o.GUID && ID == o.ID;
        }

        public override int GetHashCode() { return ID; }

        public override string ToString() { return ID > 0 ? ID.ToString() : GUID.ToString(); }
    }
}
