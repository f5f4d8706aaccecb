// Stand-in for the host CAD program's API: walks a list of model objects, reading each from the model when reached.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    public class ModelObjectEnumerator : IEnumerator, IEnumerable
    {
        /// <summary>Kept as set (every object is read whole here).</summary>
        public bool SelectInstances { get; set; } = true;

        readonly List<int> ids;
        readonly List<ModelObject> given;
        int index = -1;
        ModelObject current;

        internal ModelObjectEnumerator(List<int> ids) { this.ids = ids; }
        internal ModelObjectEnumerator(IEnumerable<ModelObject> objects) { given = objects.ToList(); }

        public int GetSize() { return given != null ? given.Count : ids.Count; }

        public bool MoveNext()
        {
            while (++index < GetSize())
            {
                current = given != null ? given[index] : ModelStore.Current.Load(ids[index]);
                if (current != null) return true;
            }
            current = null;
            return false;
        }

        public void Reset() { index = -1; current = null; }

        public ModelObject Current { get { return current; } }

        object IEnumerator.Current { get { return current; } }

        public IEnumerator GetEnumerator() { return this; }
    }
}
