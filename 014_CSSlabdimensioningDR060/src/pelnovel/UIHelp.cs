/*
 * Attaches a form's F1 help to a help file found through Tekla advanced options. LoadHelpFile has
 * an event-handler signature and tries up to three folders in turn. If none holds the file, it
 * returns without changes. Otherwise it points the help provider at that file, sets the stored
 * keyword as a topic, and copies both to the SaveLoad control when one is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace pelnovel
{
    public partial class UIHelp
    {
        private Form form;
        private HelpProvider helpProvider;
        private SaveLoad saveLoad;
        private string helpKeyword;
        private string helpFileName;

        /// <summary>
        /// Passes a null SaveLoad along, so LoadHelpFile skips the SaveLoad update.
        /// </summary>
        public UIHelp(Form form, HelpProvider helpProvider, string number)
            : this(form, helpProvider, (SaveLoad)null, number)
        {
        }

        private void LoadHelpFile(object sender, EventArgs e)
        {
            string folder = string.Empty;
            Misc.GetTeklaAdvancedOption(StringResources.GetString(75138), ref folder);
            string helpFile = Path.Combine(folder, helpFileName);

            if (!File.Exists(helpFile))
            {
                Misc.GetTeklaAdvancedOption(StringResources.GetString(75167), ref folder);
                helpFile = Path.Combine(folder, helpFileName);
            }

            // The third attempt inserts a subfolder name between the option's folder and the file
            // name.
            if (!File.Exists(helpFile))
            {
                Misc.GetTeklaAdvancedOption(StringResources.GetString(17371), ref folder);
                helpFile = Path.Combine(folder, StringResources.GetString(75238));
                helpFile = Path.Combine(helpFile, helpFileName);
            }

            if (!File.Exists(helpFile))
                return;

            helpProvider.HelpNamespace = helpFile;
            helpProvider.SetHelpNavigator(form, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(form, helpKeyword);

            if (saveLoad != null)
            {
                saveLoad.HelpUrl = helpFile;
                saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(form);
            }
        }
    }
}
