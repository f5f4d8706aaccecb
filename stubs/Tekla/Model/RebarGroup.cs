// Stand-in for the host CAD program's API: a group of bars.
namespace Tekla.Structures.Model
{
    public class RebarGroup : BaseRebarGroup
    {
    }
}
