// Stand-in for the host CAD program's API: an object placed in a drawing view (or on a sheet).
namespace Tekla.Structures.Drawing
{
    using Tekla.Structures.Host;

    public abstract class DrawingObject : DatabaseObject
    {
        /// <summary>The id of the view (or sheet, the drawing's id; or dimension set) that holds the object.</summary>
        internal int ViewId;
        ViewBase view;

        protected DrawingObject() { }

        protected DrawingObject(ViewBase view) { SetView(view); }

        internal void SetView(ViewBase v)
        {
            view = v;
            ViewId = v == null ? 0 : v.Id;
        }

        /// <summary>The view (or sheet) that holds the object.</summary>
        public ViewBase GetView()
        {
            if (view != null && view.Id == ViewId) return view;
            var r = Store[ViewId];
            if (r == null) return view;
            view = r.Type == "Drawing" ? (ViewBase)Drawing.FromRecord(r).GetSheet() : Store.Load(r) as ViewBase;
            return view;
        }

        public Drawing GetDrawing()
        {
            var r = Record ?? Store[ViewId];
            var d = Store[Store.DrawingOf(r)];
            return d == null ? null : Drawing.FromRecord(d);
        }

        internal override void Load(HostRecord r)
        {
            Id = DrawingStore.IdOf(r);
            ViewId = DrawingStore.ParentOf(r);
            DrawingMapper.Read(this, r);
        }

        internal override void Save(HostRecord r)
        {
            r["view"] = ViewId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            DrawingMapper.Write(this, r);
        }

        public override bool Insert()
        {
            if (ViewId <= 0 || Store[ViewId] == null) return false;
            return InsertRecord(DrawingStore.RecordType(GetType()));
        }
    }
}
