// Stand-in for the host CAD program's API: enumerators over drawings and drawing objects (a snapshot taken when made).
namespace Tekla.Structures.Drawing
{
    using System.Collections;
    using System.Collections.Generic;

    public abstract class DrawingEnumeratorBase : IEnumerator, IEnumerable
    {
        readonly IList items;
        int index = -1;

        internal DrawingEnumeratorBase(IList items) { this.items = items; }

        /// <summary>When true the objects are read in full while moving (the stand-in always reads them).</summary>
        public bool SelectInstances { get; set; }

        public object Current { get { return index >= 0 && index < items.Count ? items[index] : null; } }

        public bool MoveNext() { if (index < items.Count) index++; return index < items.Count; }

        public void Reset() { index = -1; }

        public int GetSize() { return items.Count; }

        public IEnumerator GetEnumerator() { return this; }
    }

    public class DrawingObjectEnumerator : DrawingEnumeratorBase
    {
        internal DrawingObjectEnumerator(List<DrawingObject> items) : base(items) { }

        public new DrawingObject Current { get { return (DrawingObject)base.Current; } }
    }

    public class DrawingEnumerator : DrawingEnumeratorBase
    {
        internal DrawingEnumerator(List<Drawing> items) : base(items) { }

        public new Drawing Current { get { return (Drawing)base.Current; } }
    }
}
