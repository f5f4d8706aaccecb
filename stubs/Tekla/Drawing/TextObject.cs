// Stand-in for the host CAD program's API: a drawing text object type; the parts only declare fields of it.
namespace Tekla.Structures.Drawing
{
    public class TextObject
    {
    }
}
