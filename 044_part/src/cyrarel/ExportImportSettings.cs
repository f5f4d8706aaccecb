using System;
using System.Collections.Generic;

namespace cyrarel
{
    /// <summary>
    /// The user attributes a node loads from and writes back to its model object, by type.
    /// </summary>
    class ExportImportSettings
    {
        private List<String> udaInt = new List<String>();

        private List<String> udaDouble = new List<String>();

        private List<String> udaString = new List<String>();

        public List<String> UDAInt
        {
            get { return this.udaInt; }
        }

        public List<String> UDADouble
        {
            get { return this.udaDouble; }
        }

        public List<String> UDAString
        {
            get { return this.udaString; }
        }
    }
}
