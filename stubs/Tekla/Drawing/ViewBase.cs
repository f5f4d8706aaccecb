// Stand-in for the host CAD program's API: a container of drawing objects (a drawing view or a drawing's sheet).
namespace Tekla.Structures.Drawing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public abstract class ViewBase : DrawingObject
    {
        protected ViewBase() { }

        /// <summary>Position of the view on the sheet (sheet coordinates).</summary>
        public Point Origin { get; set; }

        List<DrawingObject> Objects(IEnumerable<HostRecord> records, Type[] types)
        {
            var list = new List<DrawingObject>();
            foreach (var r in records)
            {
                var o = Store.Load(r) as DrawingObject;
                if (o != null && (types == null || types.Length == 0 || types.Any(t => t.IsInstanceOfType(o)))) list.Add(o);
            }
            return list;
        }

        /// <summary>The objects held directly by this view or sheet.</summary>
        public DrawingObjectEnumerator GetObjects() { return GetObjects((Type[])null); }

        public DrawingObjectEnumerator GetObjects(Type[] types)
        {
            return new DrawingObjectEnumerator(Id > 0 ? Objects(Store.Children(Id), types) : new List<DrawingObject>());
        }

        /// <summary>Every object inside, objects of the sheet's views included.</summary>
        public DrawingObjectEnumerator GetAllObjects() { return GetAllObjects((Type[])null); }

        public DrawingObjectEnumerator GetAllObjects(Type[] types)
        {
            return new DrawingObjectEnumerator(Id > 0 ? Objects(Store.AllChildren(Id), types) : new List<DrawingObject>());
        }
    }

    /// <summary>A drawing's sheet: its id is the drawing's; its objects are the drawing's views and what lies on the sheet.</summary>
    public class ContainerView : ViewBase
    {
        internal ContainerView() { }

        internal ContainerView(Drawing drawing)
        {
            Id = drawing.Id;
            ViewId = drawing.Id;
            Origin = new Point();
        }

        /// <summary>The drawing's views.</summary>
        public DrawingObjectEnumerator GetViews() { return GetObjects(new[] { typeof(View) }); }

        public override bool Insert() { return false; }
        public override bool Delete() { return false; }
        public override bool Modify() { return Record != null; }
        public override bool Select() { return Record != null; }
    }
}
