/*
 * Attaches a compiled help file to a Windows Forms dialog and, optionally, passes the same file
 * and keyword to a SaveLoad control. The constructor picks the file name, builds the keyword and
 * subscribes to the form's Load event. On Load the file is searched for in up to three Tekla
 * Structures folders and, if found, bound to the HelpProvider.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace pelnovel
{
    // Класс для помощи
    public class UIHelp
    {
        private Form form;			//форма
        private HelpProvider helpProvider;	//подключение к хелпу
        private SaveLoad saveLoad;		//обработка запоминания данных
        private String helpKeyword;	//ключевое слово раздела справки
        private String helpFile;		//имя файла справки

        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, String number)
        {
            this.form = form;
            // Forms derived from PluginFormBase get the Russian file name; any other form gets the
            // English one.
            if (form as PluginFormBase != null)
            {
                helpFile = "Help_ru_RU.chm"; // Тут тоже хардкожено
            }
            else
            {
                helpFile = "Help_en_US.chm"; // Тут тоже хардкожено
            }
            this.helpProvider = helpProvider;
            this.saveLoad = saveLoad;
            // The given number is embedded twice in the fixed keyword pattern.
            this.helpKeyword = "!#@$$HelpIndex$$@#!" + number + "!#@$$HelpIndex$$@#!" + number + "#!Skeleton_RaschetNesushchej_Sved_prizum.htm";
            // The file search waits for Load, so the advanced options are read when the form
            // opens, not at construction.
            this.form.Load += new EventHandler(form_Load);
        }

        public UIHelp(Form form, HelpProvider helpProvider, String number) : this(form, helpProvider, null, number)
        {
        }

        /// <summary>
        /// Folders are tried in order: XSDIALOG_PATH, then XSDATADIR, then UsersDefinitions under
        /// XSECOMPANYPATH; the first existing file is used.
        /// </summary>
        private void form_Load(object sender, EventArgs e)
        {
            {
                string teklaDir = string.Empty;
                string teklaUsersDir = string.Empty;
                Misc.GetTeklaAdvancedOption("XSDIALOG_PATH", ref teklaDir);
                string teklaUsersDefDir = System.IO.Path.Combine(teklaDir, helpFile);

                if (!System.IO.File.Exists(teklaUsersDefDir))
                {
                    Misc.GetTeklaAdvancedOption("XSDATADIR", ref teklaUsersDir);

                    teklaUsersDefDir = System.IO.Path.Combine(teklaUsersDir, helpFile);
                }

                if (!System.IO.File.Exists(teklaUsersDefDir))
                {
                    Misc.GetTeklaAdvancedOption("XSECOMPANYPATH", ref teklaUsersDir);
                    teklaUsersDefDir = System.IO.Path.Combine(teklaUsersDir, @"UsersDefinitions");
                    teklaUsersDefDir = System.IO.Path.Combine(teklaUsersDefDir, helpFile);
                }

                // If no candidate exists, the provider and saveLoad are left untouched and the
                // form has no help.
                if (System.IO.File.Exists(teklaUsersDefDir))
                {
                    helpProvider.HelpNamespace = teklaUsersDefDir;
                    helpProvider.SetHelpNavigator(form, HelpNavigator.Topic);
                    helpProvider.SetHelpKeyword(form, helpKeyword);
                    // saveLoad is null when the object is built through the three-argument
                    // constructor.
                    if (saveLoad != null)
                    {
                        saveLoad.HelpUrl = teklaUsersDefDir;
                        saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(form);
                    }
                }
            }
        }
    }
}
