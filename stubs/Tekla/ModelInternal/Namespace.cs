// Stand-in for the host CAD program's API: the namespace Tekla.Structures.ModelInternal, which the parts import
// (`using`) without calling any of its members; this internal type only makes the namespace exist.
namespace Tekla.Structures.ModelInternal
{
    internal static class Namespace { }
}
