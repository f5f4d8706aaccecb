// Stand-in for the host CAD program's API: a load group (record `LoadGroup id=N Name=..`), named by the loads in it.
namespace Tekla.Structures.Model
{
    public class LoadGroup : ModelObject
    {
        public string Name { get; set; } = "";
    }
}
