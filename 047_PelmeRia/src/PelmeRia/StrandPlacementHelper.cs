using System.Collections.Generic;

namespace PelmeRia
{
    /// <summary>
    /// The strand registered at each grid cell (row, column); a later registration of the same cell
    /// replaces the earlier one.
    /// </summary>
    public class StrandPlacementHelper
    {
        private Dictionary<KeyValuePair<int, int>, StrandConstants.StrandSpec> cells = new Dictionary<KeyValuePair<int, int>, StrandConstants.StrandSpec>();

        public void RegisterStrand(int row, int column, string size, string grade, double pull, double debondStart, double debondEnd, int tubeGroupStart, int tubeGroupEnd, int groupIndex, double extensionStart, double extensionEnd, string comment)
        {
            cells[new KeyValuePair<int, int>(row, column)] = new StrandConstants.StrandSpec { RowNumber = row, Size = size, Grade = grade, PullPerStrand = pull, DebondStart = debondStart, DebondEnd = debondEnd, TubeGroupStart = tubeGroupStart, TubeGroupEnd = tubeGroupEnd, GroupIndex = groupIndex, ExtensionStart = extensionStart, ExtensionEnd = extensionEnd, Comment = comment };
        }

        /// <summary>The strand at the cell; false, with the values left as they are, when none is registered there.</summary>
        public bool TryGetStrand(int row, int column, ref string size, ref string grade, ref double pull, ref double debondStart, ref double debondEnd, ref int tubeGroupStart, ref int tubeGroupEnd, ref int groupIndex, ref double extensionStart, ref double extensionEnd, ref string comment)
        {
            StrandConstants.StrandSpec spec;
            if (!cells.TryGetValue(new KeyValuePair<int, int>(row, column), out spec))
                return false;
            size = spec.Size;
            grade = spec.Grade;
            pull = spec.PullPerStrand;
            debondStart = spec.DebondStart;
            debondEnd = spec.DebondEnd;
            tubeGroupStart = spec.TubeGroupStart;
            tubeGroupEnd = spec.TubeGroupEnd;
            groupIndex = spec.GroupIndex;
            extensionStart = spec.ExtensionStart;
            extensionEnd = spec.ExtensionEnd;
            comment = spec.Comment;
            return true;
        }
    }
}
