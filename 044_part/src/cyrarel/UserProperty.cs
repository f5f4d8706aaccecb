using System;
using System.Collections.Generic;
using System.Xml;

using pelnovel;

namespace cyrarel
{
    /// <summary>
    /// One user attribute of a node: its name, a type tag (int, double or string) and its value as text. It is
    /// linked to its node like any child and exported as a row of the user-data table.
    /// </summary>
    class UserProperty : ExportNode
    {
        // The names of the two fields, in Fields and in an export's fields element.
        private const String TypeField = "Type";

        private const String ValueField = "Value";

        public UserProperty(ExportImportSettings settings_p) : base(settings_p)
        {
            Fields.Add(TypeField, new ReportField(TypeField));
            Fields.Add(ValueField, new ReportField(ValueField));
        }

        /// <summary>
        /// Looked up in Fields, so a field that ReadFields replaced is the one read.
        /// </summary>
        public ReportField PropertyType
        {
            get { return GetField(TypeField); }
        }

        public ReportField PropertyValue
        {
            get { return GetField(ValueField); }
        }

        /// <summary>
        /// Reads Id and name attributes (without checks, as AssemblyNode does) and the fields element.
        /// </summary>
        public static UserProperty FromXml(XmlNode input, ExportImportSettings settings_p)
        {
            UserProperty node = new UserProperty(settings_p);

            node.Id = input.Attributes[StringLookup.LookupString(47423)].Value;

            node.Name = input.Attributes[StringLookup.LookupString(33061)].Value;

            foreach (XmlNode childNode in input.ChildNodes)
            {
                if (childNode.Name == StringLookup.LookupString(52376))
                {
                    ReportField.ReadFields(childNode, node);
                }
            }

            return node;
        }

        /// <summary>
        /// Adds the row id, name, type, value and the parent's Id to the user-data table; an empty Id gets a new GUID
        /// first (a user attribute has no model object to keep it on).
        /// </summary>
        public void Export(Dictionary<String, ExportLog> ds_logs, ExportNode parent_p)
        {
            if (!this.IsOk) return;

            if (this.Id == String.Empty)
            {
                this.Id = Guid.NewGuid().ToString();
            }

            ds_logs[NodeKind.UserData].AddRow(new String[] { this.Id, this.Name, this.PropertyType.Value, this.PropertyValue.Value, parent_p.Id });
        }
    }
}
