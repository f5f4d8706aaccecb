// Stand-in for the host CAD program's API: how a bound dialog control's value is read and written as attribute text.
namespace Tekla.Structures.Dialog
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The value of a bound control is the property the designer named (BindPropertyName); a name that is not a
    /// property of the control (none given, or a hidden string) falls back to the control's usual value property
    /// (a drop-down list or a combo box of a whole-number attribute: SelectedIndex).
    /// The attribute's kind (number, whole number, text) comes from AttributeTypeName, else from that property's type.
    /// Values are kept as invariant-culture text; an empty text is no value.
    /// </summary>
    internal static class AttributeBinding
    {
        internal enum Kind { Text, Number, Whole }

        internal static PropertyInfo Property(object control, string bindName, string typeName)
        {
            var type = control.GetType();
            PropertyInfo p = null;
            if (!string.IsNullOrEmpty(bindName)) p = type.GetProperty(bindName, BindingFlags.Public | BindingFlags.Instance);
            if (p == null || p.GetIndexParameters().Length > 0) p = type.GetProperty(DefaultProperty(control, typeName), BindingFlags.Public | BindingFlags.Instance);
            return p;
        }

        static string DefaultProperty(object control, string typeName)
        {
            if (control is CheckBox || control is RadioButton) return "Checked";
            if (control is ImageListComboBox || control is ListBox) return "SelectedIndex";
            if (control is ComboBox)
                return ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDownList || KindOf(typeName, null) == Kind.Whole ? "SelectedIndex" : "Text";
            if (control is NumericUpDown || control is DateTimePicker) return "Value";
            if (control is ProfileCatalog) return "SelectedProfile";
            if (control is MaterialCatalog) return "SelectedMaterial";
            if (control is ComponentCatalog) return "SelectedName";
            return "Text";
        }

        internal static Kind KindOf(string typeName, Type propertyType)
        {
            string t = (typeName ?? "").Trim('(', ')').ToLowerInvariant();
            int dot = t.LastIndexOf('.');
            if (dot >= 0) t = t.Substring(dot + 1);
            switch (t)
            {
                case "distance": case "double": case "decimal": case "single": case "float": case "angle": return Kind.Number;
                case "integer": case "int32": case "int": return Kind.Whole;
                case "string": return Kind.Text;
            }
            if (propertyType == typeof(int) || propertyType == typeof(bool) || (propertyType != null && propertyType.IsEnum)) return Kind.Whole;
            if (propertyType == typeof(double) || propertyType == typeof(decimal) || propertyType == typeof(float) || propertyType == typeof(Datatype.Distance)) return Kind.Number;
            return Kind.Text;
        }

        /// <summary>The control's value as attribute text, or null for no value.</summary>
        internal static string Read(StructuresExtender.Binding b)
        {
            var p = Property(b.Control, b.BindPropertyName, b.AttributeTypeName);
            if (p == null) return null;
            return ToText(p.GetValue(b.Control, null), KindOf(b.AttributeTypeName, p.PropertyType));
        }

        internal static string ToText(object v, Kind kind)
        {
            if (v == null) return null;
            if (v is Datatype.Distance) v = ((Datatype.Distance)v).Value;
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is Enum) return Convert.ToInt32(v).ToString(CultureInfo.InvariantCulture);
            if (v is int || v is long || v is short) return Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture);
            if (v is double || v is decimal || v is float)
            {
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                return kind == Kind.Whole ? ((int)Math.Round(d)).ToString(CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture);
            }
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            if (kind == Kind.Text) return s;
            if (s.Trim().Length == 0) return null;
            double x;
            if (!TryNumber(s, out x)) return s;
            return kind == Kind.Whole ? ((int)Math.Round(x)).ToString(CultureInfo.InvariantCulture) : x.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static bool TryNumber(string s, out double x)
        {
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out x);
        }

        /// <summary>Puts attribute text into the control's value property.</summary>
        internal static void Write(StructuresExtender.Binding b, string text)
        {
            var p = Property(b.Control, b.BindPropertyName, b.AttributeTypeName);
            if (p != null && p.CanWrite) Set(b.Control, p, FromText(text, p.PropertyType));
        }

        internal static void Set(object control, PropertyInfo p, object value)
        {
            if (value == null && p.PropertyType.IsValueType) return;
            if (p.Name == "SelectedIndex")
            {
                int count = ItemCount(control);
                int i = (int)value;
                if (count >= 0 && (i < -1 || i >= count)) return;
            }
            if (control is NumericUpDown && p.Name == "Value")
            {
                var n = (NumericUpDown)control;
                value = Math.Max(n.Minimum, Math.Min(n.Maximum, (decimal)value));
            }
            p.SetValue(control, value, null);
        }

        static int ItemCount(object control)
        {
            if (control is ComboBox) return ((ComboBox)control).Items.Count;
            if (control is ListBox) return ((ListBox)control).Items.Count;
            if (control is ImageListComboBox) return ((ImageListComboBox)control).Count;
            return -1;
        }

        internal static object FromText(string text, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return text ?? "";
            if (text == null) return null;
            double x;
            bool number = TryNumber(text, out x);
            if (type == typeof(bool)) return number ? x != 0 : string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            if (!number) return null;
            if (type == typeof(int)) return (int)Math.Round(x);
            if (type == typeof(double)) return x;
            if (type == typeof(decimal)) return (decimal)x;
            if (type == typeof(float)) return (float)x;
            if (type == typeof(Datatype.Distance)) return new Datatype.Distance(x);
            if (type.IsEnum) return Enum.ToObject(type, (int)Math.Round(x));
            return null;
        }

        /// <summary>A value of any kind as T (the caller's GetAttributeValue&lt;T&gt;).</summary>
        internal static T As<T>(object v)
        {
            if (v is T) return (T)v;
            if (v is Datatype.Distance) v = ((Datatype.Distance)v).Value;
            string s = ToText(v, typeof(T) == typeof(string) ? Kind.Text : Kind.Number);
            object r = FromText(s, typeof(T));
            return r == null ? default(T) : (T)r;
        }
    }
}
