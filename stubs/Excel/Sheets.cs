// Stand-in for Microsoft Excel's interop library: a workbook's worksheets as the collection Workbook.Worksheets
// (counted and indexed from 1, as Excel does).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly List<_Worksheet> sheets;

        internal Sheets(List<_Worksheet> sheets)
        {
            this.sheets = sheets;
        }

        public int Count { get { return sheets.Count; } }

        /// <summary>The Index-th worksheet (1 = the first).</summary>
        public object this[object Index] { get { return sheets[System.Convert.ToInt32(Index) - 1]; } }
    }
}
