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

        /// <summary>Reads the object from its record (the store's loader calls it).</summary>
        internal virtual void Load(HostRecord r)
        {
            Id = DrawingStore.IdOf(r);
            ViewId = DrawingStore.ParentOf(r);
            DrawingMapper.Read(this, r);
        }

        /// <summary>Writes the object's values into its record.</summary>
        internal virtual void Save(HostRecord r)
        {
            r["view"] = ViewId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            DrawingMapper.Write(this, r);
        }

        public override bool Insert()
        {
            if (ViewId <= 0 || Store[ViewId] == null) return false;
            var r = new HostRecord(DrawingStore.RecordType(GetType()));
            Store.Add(r);
            Id = DrawingStore.IdOf(r);
            Save(r);
            FlushUserProperties(r);
            return true;
        }

        public override bool Modify()
        {
            var r = Record;
            if (r == null) return false;
            Save(r);
            Store.Touch(Id);
            return true;
        }

        public override bool Delete()
        {
            if (Record == null) return false;
            Store.Remove(Id);
            Id = 0;
            return true;
        }

        public override bool Select()
        {
            var r = Record;
            if (r == null) return false;
            Load(r);
            return true;
        }
    }
}
