// Stand-in for the host CAD program's API: the model object kinds named in the host's objects.inp.
namespace Tekla.Structures.InpParser
{
    /// <summary>The callers only pass lists of these (none is named), so no kind is listed.</summary>
    public enum TSModelObjectTypes { }
}
