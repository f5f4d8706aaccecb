// Stand-in for the host CAD program's API: the camera of a model view (kept in its ModelView line: camera=, direction=, up=).
namespace Tekla.Structures.Model.UI
{
    using Tekla.Structures.Geometry3d;

    public class ViewCamera
    {
        public View View { get; set; }
        public Point Location { get; set; } = new Point();
        public Vector DirectionVector { get; set; } = new Vector(0, 0, -1);
        public Vector UpVector { get; set; } = new Vector(0, 1, 0);

        public bool Select()
        {
            var r = View == null ? null : View.Record;
            if (r == null) return false;
            if (r.Has("camera")) Location = r.GetPoint("camera");
            if (r.Has("direction")) DirectionVector = new Vector(r.GetPoint("direction"));
            if (r.Has("up")) UpVector = new Vector(r.GetPoint("up"));
            return true;
        }

        public bool Modify()
        {
            var r = View == null ? null : View.Record;
            if (r == null) return false;
            r.Set("camera", Location);
            r.Set("direction", DirectionVector);
            r.Set("up", UpVector);
            return true;
        }
    }
}
