// Stand-in for the host CAD program's API: a weld along the joint of its two objects.
namespace Tekla.Structures.Model
{
    public class Weld : BaseWeld
    {
    }
}
