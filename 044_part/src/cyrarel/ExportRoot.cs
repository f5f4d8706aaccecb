using System;

namespace cyrarel
{
    /// <summary>
    /// The export a top-level assembly row belongs to: its Id is the row's third column.
    /// </summary>
    class ExportRoot
    {
        private String id = String.Empty;

        public String Id
        {
            get { return this.id; }

            set { this.id = value; }
        }
    }
}
