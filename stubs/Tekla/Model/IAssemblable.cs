// Stand-in for the host CAD program's API: what can be put into an assembly (parts and assemblies).
namespace Tekla.Structures.Model
{
    public interface IAssemblable
    {
    }
}
