// Stand-in for the host CAD program's API: the namespace Tekla.BIM.DirectManipulation, which the parts import
// (`using`) without calling any of its members; this internal type only makes the namespace exist.
namespace Tekla.BIM.DirectManipulation
{
    internal static class Namespace { }
}
