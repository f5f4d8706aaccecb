// Stand-in for the host CAD program's API: an endless plane through a point with a normal.
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class GeometricPlane
    {
        public Point Origin;
        public Vector Normal;

        public GeometricPlane() { Origin = new Point(); Normal = new Vector(0, 0, 1); }
        public GeometricPlane(Point origin, Vector normal) { Origin = new Point(origin); Normal = new Vector(normal); }
        public GeometricPlane(Point origin, Vector axisX, Vector axisY)
        {
            Origin = new Point(origin);
            Normal = Vector.Cross(axisX, axisY).GetNormal();
        }
        public GeometricPlane(CoordinateSystem cs) : this(cs.Origin, cs.AxisX, cs.AxisY) { }

        public Vector GetNormal() => Normal.GetNormal();

        public override string ToString() => "Origin " + Origin + " Normal " + Normal;
    }
}
