// Stand-in for the host CAD program's API: the base of plugin dialogs and tool windows, with the attribute binding.
namespace Tekla.Structures.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Tekla.Structures.Host;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// A plain Windows Forms form whose controls the designer binds to attribute names through
    /// <see cref="structuresExtender"/>. Apply stores each bound control's value under its attribute name in
    /// <see cref="PluginAttributes.Values"/>; Get puts the stored values back into the controls.
    /// </summary>
    public class FormBase : Form
    {
        protected StructuresExtender structuresExtender;

        public FormBase()
        {
            structuresExtender = new StructuresExtender();
        }

        /// <summary>Raised once the form is prepared (InitializeForm, or a plugin dialog's load).</summary>
        public event EventHandler FormInitialized;

        /// <summary>Raises <see cref="FormInitialized"/>.</summary>
        protected void RaiseFormInitialized()
        {
            if (FormInitialized != null) FormInitialized(this, EventArgs.Empty);
        }

        /// <summary>Prepares the form: shows the values stored by an earlier Apply. True when done.</summary>
        public bool InitializeForm()
        {
            LoadValues(PluginAttributes.Values);
            RaiseFormInitialized();
            return true;
        }

        /// <summary>Stores every bound value (a value switched off by its filter check box is dropped).</summary>
        public void Apply()
        {
            StoreValues(PluginAttributes.Values, false);
            HostLog.Write("dialog", Name + ": apply");
        }

        /// <summary>Puts the stored values back into the controls.</summary>
        public void Get()
        {
            LoadValues(PluginAttributes.Values);
            HostLog.Write("dialog", Name + ": get");
        }

        /// <summary>The value of a bound control as T.</summary>
        public T GetAttributeValue<T>(Control control)
        {
            var b = structuresExtender.Find(control) ?? new StructuresExtender.Binding { Control = control };
            var p = AttributeBinding.Property(control, b.BindPropertyName, b.AttributeTypeName);
            return p == null ? default(T) : AttributeBinding.As<T>(p.GetValue(control, null));
        }

        /// <summary>The value of an attribute as T: its bound control's value, else the value stored by an Apply.</summary>
        public T GetAttributeValue<T>(string attributeName)
        {
            var b = ValueBindings.FirstOrDefault(x => x.AttributeName == attributeName);
            if (b != null)
            {
                var p = AttributeBinding.Property(b.Control, b.BindPropertyName, b.AttributeTypeName);
                return p == null ? default(T) : AttributeBinding.As<T>(p.GetValue(b.Control, null));
            }
            string text;
            return PluginAttributes.Values.TryGetValue(attributeName, out text) ? AttributeBinding.As<T>(text) : default(T);
        }

        /// <summary>Sets a bound control's value.</summary>
        public void SetAttributeValue(Control control, object value)
        {
            var b = structuresExtender.Find(control) ?? new StructuresExtender.Binding { Control = control };
            var p = AttributeBinding.Property(control, b.BindPropertyName, b.AttributeTypeName);
            if (p == null || !p.CanWrite) return;
            object v = value != null && p.PropertyType.IsInstanceOfType(value) ? value
                : AttributeBinding.FromText(AttributeBinding.ToText(value, AttributeBinding.KindOf(b.AttributeTypeName, p.PropertyType)), p.PropertyType);
            AttributeBinding.Set(control, p, v);
        }

        /// <summary>The bound value controls (not the filter check boxes).</summary>
        internal IEnumerable<StructuresExtender.Binding> ValueBindings
        {
            get { return structuresExtender.Bindings.Where(b => !b.IsFilter); }
        }

        /// <summary>True when the attribute has a filter check box and it is cleared.</summary>
        internal bool FilteredOut(string attributeName)
        {
            foreach (var b in structuresExtender.Bindings)
            {
                var box = b.Control as CheckBox;
                if (b.IsFilter && b.AttributeName == attributeName && box != null && !box.Checked) return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the bound values into target. A value whose filter box is cleared is removed (Apply) or left as it
        /// was (modify); a control with no value removes its attribute.
        /// </summary>
        internal void StoreValues(IDictionary<string, string> target, bool modify)
        {
            foreach (var b in ValueBindings)
            {
                if (FilteredOut(b.AttributeName)) { if (!modify) target.Remove(b.AttributeName); continue; }
                string text = AttributeBinding.Read(b);
                if (text == null) target.Remove(b.AttributeName); else target[b.AttributeName] = text;
            }
        }

        /// <summary>Puts the values found in source into their controls; their filter boxes are checked.</summary>
        internal void LoadValues(IDictionary<string, string> source)
        {
            foreach (var b in structuresExtender.Bindings)
            {
                string text;
                if (!source.TryGetValue(b.AttributeName, out text)) continue;
                if (b.IsFilter) { var box = b.Control as CheckBox; if (box != null) box.Checked = true; }
                else AttributeBinding.Write(b, text);
            }
        }

        /// <summary>
        /// The extension of this form's saved sets: the name of the plugin whose [PluginUserInterface] names this form,
        /// else the form's type name.
        /// </summary>
        internal string AttributeExtension
        {
            get
            {
                foreach (var t in AttributeTypes(GetType().Assembly))
                {
                    var ui = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(t, typeof(PluginUserInterfaceAttribute));
                    var plugin = (PluginAttribute)Attribute.GetCustomAttribute(t, typeof(PluginAttribute));
                    if (ui != null && plugin != null && ui.Description == GetType().FullName) return plugin.Name;
                }
                return GetType().Name;
            }
        }

        static IEnumerable<Type> AttributeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>Saves the bound values as the set of that name (see <see cref="AttributeFiles"/>).</summary>
        public void SaveValues(string name)
        {
            var values = new Dictionary<string, string>();
            StoreValues(values, false);
            AttributeFiles.Save(name, AttributeExtension, values);
        }

        /// <summary>Loads the set of that name into the controls; false when there is none.</summary>
        public bool LoadValues(string name)
        {
            var values = AttributeFiles.Load(name, AttributeExtension);
            if (values == null) return false;
            LoadValues(values);
            return true;
        }
    }
}
