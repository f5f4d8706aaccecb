using System;
using System.Xml;

namespace cyrarel
{
    /// <summary>
    /// A named value of a node (assembly prefix, start number, report value, GUID), kept as text.
    /// </summary>
    class ReportField
    {
        private String name;

        private String value;

        public ReportField(String name_p)
        {
            this.name = name_p;

            this.value = String.Empty;
        }

        public String Name
        {
            get { return this.name; }
        }

        public String Value
        {
            get { return this.value; }

            set { this.value = value; }
        }

        public static explicit operator String(ReportField field_p)
        {
            return (Object)field_p == null ? null : field_p.Value;
        }

        /// <summary>
        /// Reads a fields element: each of its attributes is one field, the attribute name the field's name and its
        /// value the field's value. Each becomes a new ReportField that replaces the node's field of that name, or is
        /// added when the node has none.
        /// </summary>
        public static void ReadFields(XmlNode fields_p, ExportNode node_p)
        {
            if (fields_p.Attributes == null) return;

            foreach (XmlAttribute attribute in fields_p.Attributes)
            {
                ReportField field = new ReportField(attribute.Name);

                field.Value = attribute.Value;

                node_p.Fields[field.Name] = field;
            }
        }
    }
}
