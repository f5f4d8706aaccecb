// Stand-in for the host CAD program's API: the model's clash check (nothing of it is called but getting it).
namespace Tekla.Structures.Model
{
    public class ClashCheckHandler
    {
    }
}
