/*
 * Declares a one-method contract for supplying a list of Connection.weldStructureData entries.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Tekla.Structures.Model;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Operation = Tekla.Structures.Model.Operations.Operation;
using Tekla.Structures.Model.Operations;
namespace pelnovel
{
    /// <summary>
    /// Callers can read weld data through this interface alone, without knowing the implementing
    /// class.
    /// </summary>
    public interface IConnectionWeld
    {
        /// <summary>
        /// The signature does not say whether the returned list may be empty or null.
        /// </summary>
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
