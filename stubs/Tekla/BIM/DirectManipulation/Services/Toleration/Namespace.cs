// Stand-in for the host CAD program's API: the namespace Tekla.BIM.DirectManipulation.Services.Toleration, which the
// parts import (`using`) without calling any of its members; this internal type only makes the namespace exist.
namespace Tekla.BIM.DirectManipulation.Services.Toleration
{
    internal static class Namespace { }
}
