// Stand-in for the host CAD program's API: lists, redraws and zooms model views (redraws and zooms are printed and recorded).
namespace Tekla.Structures.Model.UI
{
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public static class ViewHandler
    {
        public static ModelViewEnumerator GetVisibleViews()
        {
            return new ModelViewEnumerator(View.Records.Select(View.From).Where(v => v.IsVisible()).ToList());
        }

        public static bool RedrawView(View view)
        {
            if (view == null) return false;
            HostLog.Write("redraw", "view " + view.Identifier.ID);
            return true;
        }

        public static bool ZoomToBoundingBox(AABB box)
        {
            if (box == null) return false;
            HostLog.Write("zoom", HostRecord.Format(box.MinPoint) + " " + HostRecord.Format(box.MaxPoint));
            return true;
        }

        public static bool ZoomToBoundingBox(View view, AABB box)
        {
            if (view == null || box == null) return false;
            HostLog.Write("zoom", "view " + view.Identifier.ID + " " + HostRecord.Format(box.MinPoint) + " " + HostRecord.Format(box.MaxPoint));
            return true;
        }
    }
}
