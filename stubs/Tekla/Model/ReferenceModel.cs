// Stand-in for the host CAD program's API: a reference model (an outside file shown in the model); its objects are its children.
namespace Tekla.Structures.Model
{
    public class ReferenceModel : ModelObject
    {
        public string Filename { get; set; } = "";
    }
}
