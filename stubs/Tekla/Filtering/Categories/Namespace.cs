// Stand-in for the host CAD program's API: the namespace Tekla.Structures.Filtering.Categories, which the parts import
// (`using`) without calling any of its members; this internal type only makes the namespace exist.
namespace Tekla.Structures.Filtering.Categories
{
    internal static class Namespace { }
}
