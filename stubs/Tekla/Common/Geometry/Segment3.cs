// Stand-in for the host CAD program's API: segments, lines and planes of the direct-manipulation geometry.
namespace Tekla.Common.Geometry
{
    public struct Segment3
    {
        public Segment3(Vector3 negativeEnd, Vector3 positiveEnd) { NegativeEnd = negativeEnd; PositiveEnd = positiveEnd; }

        public Vector3 NegativeEnd { get; }
        public Vector3 PositiveEnd { get; }
    }

    public struct Line3
    {
        public Line3(Vector3 origin, UnitVector3 direction) { Origin = origin; Direction = direction; }

        public Vector3 Origin { get; }
        public UnitVector3 Direction { get; }
    }

    /// <summary>The plane through origin whose normal is given.</summary>
    public struct Plane3
    {
        public Plane3(UnitVector3 normal, Vector3 origin) { Normal = normal; Origin = origin; }

        public UnitVector3 Normal { get; }
        public Vector3 Origin { get; }
    }
}
