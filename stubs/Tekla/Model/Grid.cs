// Stand-in for the host CAD program's API: a grid of the model (only its type is asked for).
namespace Tekla.Structures.Model
{
    public class Grid : ModelObject
    {
    }
}
