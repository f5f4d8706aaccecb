// Stand-in for the host CAD program's API: the base of a plugin's dialog.
namespace Tekla.Structures.Dialog
{
    using System;
    using Tekla.Structures.Host;

    /// <summary>
    /// A plugin dialog: OK/Apply store the bound values for the plugin (the runner binds them into the plugin's
    /// data), Modify stores them for the selected plugins, Get reads them back. On load it shows the stored values.
    /// </summary>
    public class PluginFormBase : FormBase
    {
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode) LoadValues(PluginAttributes.Values);
            base.OnLoad(e);
            if (!DesignMode) RaiseFormInitialized();
        }

        /// <summary>Stores the bound values for the selected plugins, leaving those whose filter box is cleared.</summary>
        public void Modify()
        {
            StoreValues(PluginAttributes.Values, true);
            HostLog.Write("dialog", Name + ": modify");
        }

        /// <summary>Switches the host's selection filter: recorded only.</summary>
        public void ToggleSelection()
        {
            HostLog.Write("dialog", Name + ": on/off");
        }
    }
}
