// Stand-in for the host CAD program's API: the hook at one end of a bar (only handed on by the parts).
namespace Tekla.Structures.Model
{
    public class RebarHookData
    {
    }
}
