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
            cells[new KeyValuePair<int, int>(row, column)] = new StrandConstants.StrandSpec { cd = row, cf = size, cg = grade, ch = pull, ci = debondStart, cl = debondEnd, cm = tubeGroupStart, cn = tubeGroupEnd, co = groupIndex, cq = extensionStart, cp = extensionEnd, cr = comment };
        }

        /// <summary>The strand at the cell; false, with the values left as they are, when none is registered there.</summary>
        public bool TryGetStrand(int row, int column, ref string size, ref string grade, ref double pull, ref double debondStart, ref double debondEnd, ref int tubeGroupStart, ref int tubeGroupEnd, ref int groupIndex, ref double extensionStart, ref double extensionEnd, ref string comment)
        {
            StrandConstants.StrandSpec spec;
            if (!cells.TryGetValue(new KeyValuePair<int, int>(row, column), out spec))
                return false;
            size = spec.cf;
            grade = spec.cg;
            pull = spec.ch;
            debondStart = spec.ci;
            debondEnd = spec.cl;
            tubeGroupStart = spec.cm;
            tubeGroupEnd = spec.cn;
            groupIndex = spec.co;
            extensionStart = spec.cq;
            extensionEnd = spec.cp;
            comment = spec.cr;
            return true;
        }
    }
}
