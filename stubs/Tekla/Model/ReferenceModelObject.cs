// Stand-in for the host CAD program's API: an object of a reference model (kept with `Father=ID` of its reference model).
namespace Tekla.Structures.Model
{
    public class ReferenceModelObject : ModelObject
    {
        public ReferenceModel Father { get; set; }

        public ReferenceModel GetReferenceModel() { return Father; }
    }
}
