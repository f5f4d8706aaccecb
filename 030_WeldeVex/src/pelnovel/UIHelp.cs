/*
 * Part of UIHelp: on click, looks for a local help file in up to three directories read from Tekla
 * advanced options. It points the form's HelpProvider at the first file found, using the stored
 * number as the topic keyword. When a SaveLoad control was given, it receives the same file and
 * keyword.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures.Dialog.UIControls;
using cs_core;
using cs_core.text;

namespace pelnovel
{
    public partial class UIHelp
    {
        private Form theForm;
        private HelpProvider theHelpProvider;
        private SaveLoad theSaveLoad;
        private string mNumber;
        private string mLocalHelpFileName;

        /// <summary>
        /// Chains to the fuller constructor with no SaveLoad, so theSaveLoad can be null and is
        /// checked before use.
        /// </summary>
        public UIHelp(Form form, HelpProvider helpProvider, string number)
            : this(form, helpProvider, null, number)
        {
        }

        private void uiHelp_Click(object sender, EventArgs e)
        {
            string helpDirectory = string.Empty;
            // helpDirectory is overwritten by each lookup, so a later option replaces an earlier
            // one rather than combining with it.
            Misc.GetTeklaAdvancedOption(StringResolver.GetString(4825), ref helpDirectory);
            String teklaHelpLocation = Path.Combine(helpDirectory, mLocalHelpFileName);

            if (!File.Exists(teklaHelpLocation))
            {
                Misc.GetTeklaAdvancedOption(StringResolver.GetString(4774), ref helpDirectory);
                teklaHelpLocation = Path.Combine(helpDirectory, mLocalHelpFileName);
            }

            if (!File.Exists(teklaHelpLocation))
            {
                Misc.GetTeklaAdvancedOption(StringResolver.GetString(4797), ref helpDirectory);
                // The third location adds a fixed subfolder between the option's directory and the
                // file name.
                teklaHelpLocation = Path.Combine(helpDirectory, StringResolver.GetString(4740));
                teklaHelpLocation = Path.Combine(teklaHelpLocation, mLocalHelpFileName);
            }

            // If no candidate exists, the handler returns silently and keeps any earlier help
            // settings.
            if (!File.Exists(teklaHelpLocation)) return;

            theHelpProvider.HelpNamespace = teklaHelpLocation;
            theHelpProvider.SetHelpNavigator(theForm, HelpNavigator.Topic);
            theHelpProvider.SetHelpKeyword(theForm, mNumber);

            if (theSaveLoad != null)
            {
                theSaveLoad.HelpUrl = teklaHelpLocation;
                // The keyword is read back from the provider, so SaveLoad gets exactly what was
                // just set.
                theSaveLoad.HelpKeyword = theHelpProvider.GetHelpKeyword(theForm);
            }
        }
    }
}
