using System;
using System.Collections.Generic;

namespace cyrarel
{
    /// <summary>
    /// One table of an export, held in memory as rows of text (the code that writes it out is not here).
    /// </summary>
    class ExportLog
    {
        private List<String[]> rows = new List<String[]>();

        public List<String[]> Rows
        {
            get { return this.rows; }
        }

        public void AddRow(String[] row_p)
        {
            this.rows.Add(row_p);
        }
    }
}
