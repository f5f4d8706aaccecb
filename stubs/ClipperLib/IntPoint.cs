// Stand-in for the outside library ClipperLib (Clipper 6): its integer point.
namespace ClipperLib
{
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long X, long Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }
}
