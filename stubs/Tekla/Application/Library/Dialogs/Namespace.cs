// Stand-in for the host CAD program's API: the namespace Tekla.Application.Library.Dialogs, which the parts import
// (`using`) without calling any of its members; this internal type only makes the namespace exist.
namespace Tekla.Application.Library.Dialogs
{
    internal static class Namespace { }
}
