// Stand-in for the host CAD program's API: the drawing objects and drawings selected by the user (`Selected drawingobject=..` / `Selected drawing=..` lines).
namespace Tekla.Structures.Drawing
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    public class DrawingObjectSelector
    {
        internal DrawingObjectSelector() { }

        /// <summary>The selected objects of the open drawing.</summary>
        public DrawingObjectEnumerator GetSelected()
        {
            var store = DrawingStore.Current;
            var list = new List<DrawingObject>();
            foreach (var id in store.SelectedObjects.ToList())
            {
                var r = store[id];
                if (r == null || store.DrawingOf(r) != store.Active) continue;
                var o = store.Load(r) as DrawingObject;
                if (o != null) list.Add(o);
            }
            return new DrawingObjectEnumerator(list);
        }

        /// <summary>Selects the objects (inserted ones); without extendSelection the earlier selection is dropped first.</summary>
        public bool SelectObjects(System.Collections.ArrayList drawingObjects, bool extendSelection)
        {
            var store = DrawingStore.Current;
            if (!extendSelection) store.SelectedObjects.Clear();
            if (drawingObjects == null) return false;
            foreach (var o in drawingObjects.OfType<DrawingObject>())
                if (o.Record != null && !store.SelectedObjects.Contains(o.Id)) store.SelectedObjects.Add(o.Id);
            HostLog.Write("drawing", "select " + ModelStore.IdText(store.SelectedObjects));
            return true;
        }
    }

    public class DrawingSelector
    {
        internal DrawingSelector() { }

        /// <summary>The drawings selected in the drawing list.</summary>
        public DrawingEnumerator GetSelected()
        {
            var store = DrawingStore.Current;
            var list = store.SelectedDrawings.Select(id => store[id]).Where(r => r != null && r.Type == "Drawing").Select(Drawing.FromRecord).ToList();
            return new DrawingEnumerator(list);
        }
    }
}
