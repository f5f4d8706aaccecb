/*
 * Declares a private delegate type for methods that take one Tekla Geometry3d Point and return
 * nothing.
 */
namespace TelbeTec
{
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Geometry3d;
    public partial class BricksOnWallForm : PluginFormBase
    {
        private delegate void PointSetterDelegate( Point point );
    }
}
