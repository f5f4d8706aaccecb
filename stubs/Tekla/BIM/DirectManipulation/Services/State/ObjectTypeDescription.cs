// Stand-in for the host CAD program's API: which model objects a direct-manipulation feature works on.
namespace Tekla.BIM.DirectManipulation.Services.State
{
    using System;
    using Tekla.Structures.Model;

    /// <summary>A kind of object: a .NET type, or a component number (with its name, empty for any name).</summary>
    public class ObjectTypeDescription
    {
        private readonly Type type;
        private readonly int? number;
        private readonly string name;

        public ObjectTypeDescription(Type type) { this.type = type; }

        public ObjectTypeDescription(int number, string name) { this.number = number; this.name = name ?? ""; }

        /// <summary>True when the object is of this kind.</summary>
        internal bool Matches(ModelObject o)
        {
            if (type != null) return type.IsInstanceOfType(o);
            var c = o as BaseComponent;
            return c != null && c.Number == number && (name.Length == 0 || c.Name == name);
        }
    }
}
