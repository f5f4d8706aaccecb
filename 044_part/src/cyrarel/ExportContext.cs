using System;
using System.Collections.Generic;

namespace cyrarel
{
    /// <summary>
    /// The export's tables, by name: a record is a row whose first column is its id.
    /// </summary>
    class ExportContext
    {
        private Dictionary<String, ExportLog> logs;

        public ExportContext(Dictionary<String, ExportLog> logs_p)
        {
            this.logs = logs_p;
        }

        /// <summary>
        /// Removes the rows with this id from every table; false when no table holds one.
        /// </summary>
        public bool RemoveObject(String id_p)
        {
            int removed = 0;

            foreach (ExportLog log in this.logs.Values)
            {
                removed += log.Rows.RemoveAll(row => row.Length > 0 && row[0] == id_p);
            }

            return removed > 0;
        }
    }
}
