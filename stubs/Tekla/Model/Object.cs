// Stand-in for the host CAD program's API: the base of everything held in the model database.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    public abstract class Object
    {
        [NotStored]
        public Identifier Identifier { get; set; } = new Identifier();
    }
}
