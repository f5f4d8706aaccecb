// Stand-in for the host CAD program's API: a weld along a given polygon.
namespace Tekla.Structures.Model
{
    public class PolygonWeld : BaseWeld
    {
        public Polygon Polygon { get; set; } = new Polygon();
    }
}
