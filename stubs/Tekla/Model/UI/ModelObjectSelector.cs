// Stand-in for the host CAD program's API: the objects selected in the model view (`Selected id=N` lines of the model file).
namespace Tekla.Structures.Model.UI
{
    using System.Collections;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetSelectedObjects() { return new ModelObjectEnumerator(ModelStore.Current.Selected.ToList()); }

        /// <summary>Makes these objects the selection (written back as `Selected` lines).</summary>
        public bool Select(ArrayList objects)
        {
            var s = ModelStore.Current;
            s.Selected.Clear();
            if (objects != null)
                foreach (var o in objects.OfType<ModelObject>())
                {
                    var r = o.Record;
                    if (r != null && !s.Selected.Contains(ModelStore.IdOf(r))) s.Selected.Add(ModelStore.IdOf(r));
                }
            HostLog.Write("select", s.Selected.Count + " objects");
            return true;
        }

        /// <summary>Objects whose bounding box meets the box between the two points (in the current work plane) and the view's work area.</summary>
        public ModelObjectEnumerator GetObjectsByBoundingBox(Point minPoint, Point maxPoint, View view)
        {
            var box = new AABB(minPoint, maxPoint);
            var area = view == null ? null : view.WorkArea;
            var s = ModelStore.Current;
            return new ModelObjectEnumerator(s.Objects.Where(r =>
            {
                var b = Bounds.Of(s.Load(r));
                return b != null && box.Collide(b) && (area == null || area.Collide(b));
            }).Select(ModelStore.IdOf).ToList());
        }
    }
}
