// Stand-in for the host CAD program's API: parallelism tests (same or opposite direction).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Parallel
    {
        internal static bool VectorToVector(Vector a, Vector b) => VectorToVector(a, b, GeometryConstants.ANGULAR_EPSILON);

        /// <summary>Parallel when the angle between the directions (either sense) is at most the tolerance (radians).</summary>
        internal static bool VectorToVector(Vector a, Vector b, double angularTolerance)
        {
            double la = a.GetLength(), lb = b.GetLength();
            if (la < 1e-12 || lb < 1e-12) return false;
            double s = Vector.Cross(a, b).GetLength() / (la * lb);
            return Math.Asin(Math.Min(1.0, s)) <= angularTolerance;
        }

        public static bool LineToLine(Line a, Line b) => VectorToVector(a.Direction, b.Direction);
        public static bool LineToLine(Line a, Line b, double angularTolerance) => VectorToVector(a.Direction, b.Direction, angularTolerance);

        public static bool LineSegmentToLineSegment(LineSegment a, LineSegment b) =>
            VectorToVector(new Vector(a.Point2 - a.Point1), new Vector(b.Point2 - b.Point1));
        public static bool LineSegmentToLineSegment(LineSegment a, LineSegment b, double angularTolerance) =>
            VectorToVector(new Vector(a.Point2 - a.Point1), new Vector(b.Point2 - b.Point1), angularTolerance);

        public static bool PlaneToPlane(GeometricPlane a, GeometricPlane b) => VectorToVector(a.Normal, b.Normal);
        public static bool PlaneToPlane(GeometricPlane a, GeometricPlane b, double angularTolerance) => VectorToVector(a.Normal, b.Normal, angularTolerance);

        /// <summary>A line is parallel to a plane when it is perpendicular to the plane's normal.</summary>
        public static bool LineToPlane(Line line, GeometricPlane plane) => LineToPlane(line, plane, GeometryConstants.ANGULAR_EPSILON);
        public static bool LineToPlane(Line line, GeometricPlane plane, double angularTolerance)
        {
            double ll = line.Direction.GetLength(), ln = plane.Normal.GetLength();
            if (ll < 1e-12 || ln < 1e-12) return false;
            double c = Math.Abs(Vector.Dot(line.Direction, plane.Normal)) / (ll * ln);
            return Math.Asin(Math.Min(1.0, c)) <= angularTolerance;
        }
    }
}
