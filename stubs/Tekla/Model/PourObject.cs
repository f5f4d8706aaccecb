// Stand-in for the host CAD program's API: a concrete pour.
namespace Tekla.Structures.Model
{
    public class PourObject : ModelObject
    {
        public int Class { get; set; }
    }
}
