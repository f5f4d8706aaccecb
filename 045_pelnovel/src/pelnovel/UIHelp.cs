/*
 * Attaches a help file to a form: on the form's Load event it asks Tekla advanced options for a
 * folder, trying up to three options in turn, and if the help file exists there it points the
 * HelpProvider at it with a topic keyword built from the number given. The file name looked for
 * depends on whether the form is a PluginFormBase. When a SaveLoad is supplied, the found path and
 * keyword are also copied into its HelpUrl and HelpKeyword.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace pelnovel
{
    public class UIHelp
    {
        Form form;
        HelpProvider helpProv;
        string keyword; string keywordNet;
        SaveLoad _saveLoad;

        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string number)
        {
            this.form = form;
            // find joins this file name onto each candidate folder.
            if (this.form is PluginFormBase) keywordNet = StringTableLoader.GetString(9384);
            else keywordNet = StringTableLoader.GetString(9403);

            this.helpProv = helpProvider;
            this._saveLoad = saveLoad;
            // Built from string-table pieces with number used twice; it is applied only once a
            // help file is found.
            this.keyword = StringTableLoader.GetString(9396) + number + StringTableLoader.GetString(9396) + number + StringTableLoader.GetString(9354);

            // The lookup waits for Load, so this object must be created before the form loads or
            // no help is attached.
            this.form.Load += new EventHandler(form_Load);
        }
        public UIHelp(Form form, HelpProvider helpProvider, string number)
            : this(form, helpProvider, null, number) { }

        void form_Load(object sender, EventArgs e)
        {
            string clientPath = string.Empty;
            // clientPath is passed by ref and reused: each fallback lookup overwrites it, and the
            // third adds a fixed subfolder before the file name.
            Misc.GetTeklaAdvancedOption(StringTableLoader.GetString(9359), ref clientPath);
            string helpPath = find(clientPath);
            if (!System.IO.File.Exists(helpPath))
            {
                Misc.GetTeklaAdvancedOption(StringTableLoader.GetString(9368), ref clientPath);
                helpPath = find(clientPath);
            }
            if (!System.IO.File.Exists(helpPath))
            {
                Misc.GetTeklaAdvancedOption(StringTableLoader.GetString(9443), ref clientPath);
                helpPath = find(System.IO.Path.Combine(clientPath, StringTableLoader.GetString(9466)));
            }
            if (!System.IO.File.Exists(helpPath))
            {
                // If no candidate exists, the HelpProvider is left untouched.
                return;
            }
            else
            {
                helpProv.HelpNamespace = helpPath;

                helpProv.SetHelpNavigator(form, HelpNavigator.Topic);
                helpProv.SetHelpKeyword(form, keyword);

                if (_saveLoad != null)
                {
                    _saveLoad.HelpUrl = helpPath;
                    // Read back from the provider so SaveLoad receives exactly the keyword stored
                    // for the form.
                    _saveLoad.HelpKeyword = helpProv.GetHelpKeyword(form);
                }
            }
        }
        string find(string clientPath)
        {
            return System.IO.Path.Combine(clientPath, keywordNet);
        }
    }
}
