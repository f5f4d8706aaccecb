// Stand-in for the host CAD program's API: a shape of the shape catalog (a `ShapeItem name=..` line).
namespace Tekla.Structures.Catalogs
{
    using Tekla.Structures.Host;

    public class ShapeItem
    {
        public string Name { get; set; } = "";

        internal static ShapeItem From(HostRecord r) { return new ShapeItem { Name = r.Get("name", "") }; }
    }
}
