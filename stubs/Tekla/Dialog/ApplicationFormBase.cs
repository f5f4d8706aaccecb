// Stand-in for the host CAD program's API: the base of a tool window that works on the open model.
namespace Tekla.Structures.Dialog
{
    /// <summary>A tool window; its bound controls are saved and loaded through the SaveLoad control.</summary>
    public class ApplicationFormBase : FormBase
    {
    }
}
