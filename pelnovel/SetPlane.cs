using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Changes the model's work plane for a piece of work. Begin sets a new plane, given in the coordinates of the
    /// current plane, and carries the registered points, lists, polygons, segments and model objects into it; each
    /// End undoes the latest Begin (the planes nest) and carries them back. What is registered after Begin is taken
    /// to be in the new plane.
    /// </summary>
    public class SetPlane
    {
        private readonly Model model;
        private readonly Stack<TransformationPlane> previous = new Stack<TransformationPlane>();
        private readonly List<object> items = new List<object>();
        private readonly List<ModelObject> modelObjects = new List<ModelObject>();

        public SetPlane(Model model)
        {
            this.model = model;
        }

        /// <summary>Sets the global plane.</summary>
        public void Begin() { Begin(new TransformationPlane()); }
        public void Begin(CoordinateSystem coordinateSystem) { Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY); }

        /// <summary>The plane with the given origin and axes, read in the current plane.</summary>
        public void Begin(Point origin, Vector axisX, Vector axisY)
        {
            Matrix toGlobal = model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal;
            Point o = toGlobal.Transform(origin);
            Begin(new TransformationPlane(o, new Vector(toGlobal.Transform(origin + axisX) - o), new Vector(toGlobal.Transform(origin + axisY) - o)));
        }

        /// <summary>The plane with the given X and Z axes (Y square to both).</summary>
        public void BeginZ(Point origin, Vector axisX, Vector axisZ)
        {
            Begin(new TransformationPlane(origin, axisX, Vector.Cross(axisZ, axisX)));
        }

        /// <summary>The plane through three points: origin, a point on the X axis, a point on the Y side.</summary>
        public void Begin(Point origin, Point pointOnX, Point pointOnY)
        {
            Begin(new TransformationPlane(origin, new Vector(pointOnX - origin), new Vector(pointOnY - origin)));
        }

        public void Begin(TransformationPlane plane)
        {
            WorkPlaneHandler handler = model.GetWorkPlaneHandler();
            TransformationPlane current = handler.GetCurrentTransformationPlane();
            previous.Push(current);
            Carry(current, plane);
            handler.SetCurrentTransformationPlane(plane);
            SelectModelObjects();
        }

        /// <summary>Returns to the plane of the latest Begin not yet ended; nothing when none is open.</summary>
        public void End()
        {
            if (previous.Count == 0) return;
            TransformationPlane back = previous.Pop();
            WorkPlaneHandler handler = model.GetWorkPlaneHandler();
            Carry(handler.GetCurrentTransformationPlane(), back);
            handler.SetCurrentTransformationPlane(back);
            SelectModelObjects();
        }

        public void AddPoints(params Point[] points) { items.AddRange(points); }
        public void AddList<T>(List<T> list) { items.Add(list); }
        public void AddList(ArrayList list) { items.Add(list); }
        public void AddArrayList(ArrayList list) { items.Add(list); }
        public void AddPolygons(params Polygon[] polygons) { items.AddRange(polygons); }
        public void AddLineSegment(params LineSegment[] segments) { items.AddRange(segments); }
        public void AddModelObjects(params ModelObject[] objects) { modelObjects.AddRange(objects); }

        public void RemovePoints(params Point[] points) { foreach (Point p in points) RemoveItem(p); }
        public void RemoveModelObjects(params ModelObject[] objects) { foreach (ModelObject o in objects) modelObjects.Remove(o); }
        public void RemoveAllPoints() { items.RemoveAll(o => o is Point); }
        public void RemoveAllPolygons() { items.RemoveAll(o => o is Polygon); }

        private void RemoveItem(object item)
        {
            int i = items.FindIndex(o => ReferenceEquals(o, item));
            if (i >= 0) items.RemoveAt(i);
        }

        private void SelectModelObjects()
        {
            foreach (ModelObject o in modelObjects)
                o.Select();
        }

        private void Carry(TransformationPlane from, TransformationPlane to)
        {
            Matrix toGlobal = from.TransformationMatrixToGlobal;
            Matrix toLocal = to.TransformationMatrixToLocal;
            var carried = new HashSet<object>(new SameObject());
            foreach (object o in items)
                Carry(o, toGlobal, toLocal, carried);
        }

        /// <summary>Carries one registered item; an object reached twice (a point in two lists) is carried once.</summary>
        private static void Carry(object o, Matrix toGlobal, Matrix toLocal, HashSet<object> carried)
        {
            if (o == null || o is string || !carried.Add(o)) return;
            if (o is Point p)
            {
                Point q = toLocal.Transform(toGlobal.Transform(p));
                p.X = q.X; p.Y = q.Y; p.Z = q.Z;
            }
            else if (o is LineSegment s)
            {
                Carry(s.Point1, toGlobal, toLocal, carried);
                Carry(s.Point2, toGlobal, toLocal, carried);
            }
            else if (o is Polygon polygon)
            {
                Carry(polygon.Points, toGlobal, toLocal, carried);
            }
            else if (o is IEnumerable list)
            {
                foreach (object item in list)
                    Carry(item, toGlobal, toLocal, carried);
            }
        }

        private class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }
    }
}
