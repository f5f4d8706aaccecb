// Stand-in for the host CAD program's API: walks model views.
namespace Tekla.Structures.Model.UI
{
    using System.Collections;
    using System.Collections.Generic;

    public class ModelViewEnumerator : IEnumerator
    {
        readonly List<View> views;
        int index = -1;

        internal ModelViewEnumerator(List<View> views) { this.views = views; }

        public bool MoveNext() { return ++index < views.Count; }
        public void Reset() { index = -1; }
        public View Current { get { return index >= 0 && index < views.Count ? views[index] : null; } }
        object IEnumerator.Current { get { return Current; } }
    }
}
