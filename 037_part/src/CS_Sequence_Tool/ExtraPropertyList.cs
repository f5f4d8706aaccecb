using System.Collections.Generic;

namespace CS_Sequence_Tool
{
    /// <summary>The XML attributes of a row that PartReportRow does not know, kept in their order to be written back.</summary>
    public class ExtraPropertyList
    {
        public class Entry
        {
            public Entry(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }
            public string Value { get; private set; }
        }

        readonly List<Entry> entries = new List<Entry>();

        public IEnumerable<Entry> Entries
        {
            get { return entries; }
        }

        public void Add(Entry entry)
        {
            entries.Add(entry);
        }
    }
}
