using System;
using System.Collections.Generic;
using Tekla.Structures.Dialog;

namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// Members of the dialog the other pieces call but that were missing, written for this build from their calls.
    /// </summary>
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        /// <summary>
        /// The Shown handler (also called at the end of InitializeFromAttributes): rebuilds the preview and the
        /// dependent field states from the values now in the dialog.
        /// </summary>
        private void CSGeneratewindowframeNetm054Form_Shown(object sender, EventArgs e)
        {
            RedrawPreview();
            UpdateControlStates(sender, e);
        }

        /// <summary>
        /// Writes the bars' states into the hidden attribute box (dtbPycu3, attribute ActiveBlocks): one entry per
        /// cell index 0..23, hidden string 11069 for a bar that is on and 11071 for one that is off, joined by ';' -
        /// the list InitializeFromAttributes and the plugin read back.
        /// </summary>
        private void OnCellsChanged(object sender, EventArgs e)
        {
            var flags = new List<string>();
            foreach (DrawSegment cell in allCells)
            {
                flags.Add(cell.IsActive ? ResourceStrings.GetString(11069) : ResourceStrings.GetString(11071));
            }
            SetAttributeValue(dtbPycu3, string.Join(";", flags.ToArray()));
        }
    }

    /// <summary>The symbol tables ProfileSelector builds once and keeps (library, library again, parametric).</summary>
    internal static class ProfileSymbolCache
    {
        internal static Dictionary<string, int> bik;
        internal static Dictionary<string, int> bil;
        internal static Dictionary<string, int> bim;
    }
}
