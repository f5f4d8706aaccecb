// Stand-in for the host CAD program's API: the designer's extender that ties a dialog control to a plugin attribute.
namespace Tekla.Structures.Dialog
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Keeps, per control, the attribute name, the attribute type name, the control property that holds the value and
    /// whether the control is a filter check box (one that switches its attribute on or off). The form's
    /// Apply/Modify/Get walk these bindings in the order the designer made them.
    /// </summary>
    public class StructuresExtender : Component
    {
        /// <summary>What the designer set for one control.</summary>
        internal class Binding
        {
            public object Control;
            public string AttributeName;
            public string AttributeTypeName;
            public string BindPropertyName;
            public bool IsFilter;
        }

        private readonly List<Binding> bindings = new List<Binding>();

        public StructuresExtender() { }

        public StructuresExtender(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>The controls given an attribute name, in the order they were first registered.</summary>
        internal IEnumerable<Binding> Bindings
        {
            get { foreach (var b in bindings) if (!string.IsNullOrEmpty(b.AttributeName)) yield return b; }
        }

        internal Binding Find(object control)
        {
            foreach (var b in bindings) if (ReferenceEquals(b.Control, control)) return b;
            return null;
        }

        private Binding For(object control)
        {
            var b = Find(control);
            if (b == null) { b = new Binding { Control = control }; bindings.Add(b); }
            return b;
        }

        public void SetAttributeName(object control, string value) { For(control).AttributeName = value; }

        public void SetAttributeTypeName(object control, string value) { For(control).AttributeTypeName = value; }

        public void SetBindPropertyName(object control, string value) { For(control).BindPropertyName = value; }

        public void SetIsFilter(object control, bool value) { For(control).IsFilter = value; }
    }
}
