/*
 * Points a form's F1 help at a compiled help file. The constructor stores the form, the help
 * provider, an optional SaveLoad control and a topic keyword built from the number, and defers the
 * file search to the form's Load event. On load, the handler tries up to three folders named by
 * Tekla advanced options, each tried only if the one before missed. When the file is found, the
 * provider is set to open that topic, and the path and keyword are copied into SaveLoad if one was
 * given.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;

namespace pelnovel
{
    public class UIHelp
    {
        private Form                            _ParentForm;
        private HelpProvider                    _HelpProvider;
        private SaveLoad                        _SaveLoad;
        private readonly string                 _HelpKeyword;
        private readonly string                 _DocumentHelpFile;

        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string number)
        {
            _ParentForm                         = form;
            if (_ParentForm as PluginFormBase != null) _DocumentHelpFile = @"Document.chm";
            else                                _DocumentHelpFile = @"Document.chm";

            _HelpProvider                       = helpProvider;
            _SaveLoad                           = saveLoad;
            // For example, a number of "123" gives the keyword "PID_123_123.htm".
            _HelpKeyword                        = @"PID_" + number + @"_" + number + @".htm";
            _ParentForm.Load                    += new EventHandler(_InstallHelpAction);
        }

        /// <summary>
        /// With no SaveLoad, the load handler stops once the help provider is configured.
        /// </summary>
        public UIHelp(Form form, HelpProvider helpProvider, string number) : this(form, helpProvider, null, number) { }


        private void _InstallHelpAction(object sender, EventArgs e)
        {
            string _PathValue = string.Empty;
            string _SubKey = @"ExeDir";
            Misc.GetTeklaAdvancedOption(_SubKey, ref _PathValue);

            string filePath;
            filePath = System.IO.Path.Combine(_PathValue, _DocumentHelpFile);

            // _PathValue is overwritten by each lookup, so filePath always reflects the latest
            // candidate folder.
            if (!File.Exists(filePath))
            {
                Misc.GetTeklaAdvancedOption(StringResources.GetString(95), ref _PathValue);
                filePath = System.IO.Path.Combine(_PathValue, _DocumentHelpFile);
            }
            if (!File.Exists(filePath))
            {
                Misc.GetTeklaAdvancedOption(@"XSDLL", ref _PathValue);
                // The third candidate is a Help folder one level above the XSDLL folder.
                filePath = System.IO.Path.Combine(_PathValue, @"..\Help");
                filePath = System.IO.Path.Combine(filePath, _DocumentHelpFile);
            }
            // If no candidate exists, the provider is left unchanged and the form gets no help
            // topic.
            if (File.Exists(filePath))
            {
                _HelpProvider.HelpNamespace = filePath;
                _HelpProvider.SetHelpNavigator(_ParentForm, HelpNavigator.Topic);
                _HelpProvider.SetHelpKeyword(_ParentForm, _HelpKeyword);
                if (_SaveLoad == null)
                    return;

                _SaveLoad.HelpUrl       = filePath;
                // The keyword is read back from the provider, so SaveLoad holds the same value
                // that was just set.
                _SaveLoad.HelpKeyword   = _HelpProvider.GetHelpKeyword(_ParentForm);
            }
        }
    }
}
