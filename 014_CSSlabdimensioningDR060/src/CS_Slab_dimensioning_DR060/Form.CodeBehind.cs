/*
 * Holds the data shapes and shared state that other parts of MainDialog use: a callback for
 * closing the dialog, small structs that bundle values carried together, static prefix and suffix
 * text, and a helper that writes a stored string into the dialog's group label.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;

using Tekla.Structures.Geometry3d;
using Drawing = Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using M = Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using System.Net.Mail;
using Tekla.Structures.Filtering;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Drawing.Operations.Dimensions;
using Tekla.Structures.Filtering.Categories;

namespace CS_Slab_dimensioning_DR060
{
    #region Variables
    public partial class MainDialog
    {
        public delegate void CloseDialog();
        /// <summary>
        /// Assigned from outside and called by InvokeCloseDialog, so it must be set before that
        /// call.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        public struct CombinedDimension
        {
            public Drawing.PointList pointList;
            public Constants.gridDirectionType gridType;
            public int listIndex;
        }
        public struct NeighbourItem
        {
            public Line leadLine;
            public Line leadLine2;
        }
        public struct PartTypes
        {
            public Drawing.Part drawingPart;
            public M.Part modelPart;
        }

        /// <summary>
        /// Static, so one value is shared by every MainDialog instance; it starts empty.
        /// </summary>
        public static string prefixItems = "";
        public static string suffixItems = "";

        private sealed class DialogTextSetter
        {
            public string LabelText;
            public MainDialog Owner;

            /// <summary>
            /// Owner must be set before this call, because the label is reached through it.
            /// </summary>
            internal void ApplyLabelText()
            {
                Owner.groupLabel.Text = LabelText;
            }
        }
    }

    #endregion


}
