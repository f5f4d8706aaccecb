// Stand-in for the host CAD program's API: an origin with X and Y axes (Z = X cross Y).
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class CoordinateSystem
    {
        public Point Origin;
        public Vector AxisX;
        public Vector AxisY;

        public CoordinateSystem() { Origin = new Point(); AxisX = new Vector(1, 0, 0); AxisY = new Vector(0, 1, 0); }
        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            // A null axis is kept as null (the host takes one and the caller sets it later), not copied.
            Origin = new Point(origin); AxisX = new Vector(axisX); AxisY = axisY == null ? null : new Vector(axisY);
        }

        public override string ToString() => "Origin " + Origin + " AxisX " + AxisX + " AxisY " + AxisY;
    }
}
