// Stand-in for the host CAD program's API: the entry to the drawings of the open model (active drawing, lists, selection, picker).
namespace Tekla.Structures.Drawing
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    public class DrawingHandler
    {
        public DrawingHandler() { }

        /// <summary>True when a model is open (the stand-in's model file).</summary>
        public bool GetConnectionStatus() { return ModelFile.Current != null; }

        /// <summary>The drawing open in the editor, or null.</summary>
        public Drawing GetActiveDrawing()
        {
            var store = DrawingStore.Current;
            var r = store[store.Active];
            return r == null ? null : Drawing.FromRecord(r);
        }

        public DrawingEnumerator GetDrawings()
        {
            return new DrawingEnumerator(DrawingStore.Current.Drawings.Select(Drawing.FromRecord).ToList());
        }

        /// <summary>Opens the drawing (another open drawing is closed first).</summary>
        public bool SetActiveDrawing(Drawing drawing, bool showDrawing)
        {
            var store = DrawingStore.Current;
            if (drawing == null || drawing.Record == null) return false;
            store.Active = drawing.Id;
            HostLog.Write("drawing", "open " + store[drawing.Id]);
            return true;
        }

        public bool CloseActiveDrawing(bool saveBeforeClosing)
        {
            var store = DrawingStore.Current;
            if (store[store.Active] == null) return false;
            if (saveBeforeClosing) store.Commits++;
            HostLog.Write("drawing", (saveBeforeClosing ? "save and close " : "close ") + store[store.Active]);
            store.Active = 0;
            return true;
        }

        public bool SaveActiveDrawing()
        {
            var store = DrawingStore.Current;
            if (store[store.Active] == null) return false;
            store.Commits++;
            HostLog.Write("drawing", "save " + store[store.Active]);
            return true;
        }

        public DrawingObjectSelector GetDrawingObjectSelector() { return new DrawingObjectSelector(); }

        public DrawingSelector GetDrawingSelector() { return new DrawingSelector(); }

        public UI.Picker GetPicker() { return new UI.Picker(); }
    }
}
