/*
 * Backs a plugin dialog whose controls the designer part binds by attribute name, so saving,
 * loading and the base class's Apply, Modify and Get move values between the form and the plugin.
 * The constructor builds the controls, attaches position and help handling, translates the texts
 * through dl and fills the version label. On Load the web combo is filled with names of attribute
 * files that end in a fixed suffix, gathered from the model's attributes folder and from folders
 * listed in three advanced options. The action buttons forward to the base class, and the flange
 * combo's choice switches two inputs on or off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using pelnovel;
using Tekla.Structures.Dialog;
using Object = System.Object;

namespace PeldaRia
{
    /// <summary>
    /// This class is an UI automatically created for VS GUI designer, and should be edited only by that software.
    /// </summary>
    public partial class DimensionHolesAlongProfileNetm046Form : PluginFormBase
    {
        /// <summary>
        /// This is a default constructor for a form. This was automatically made by VS GUI designer for us to edit.
        /// </summary>
        public DimensionHolesAlongProfileNetm046Form()
        {
            // InitializeComponent has to run first: the help, localization and version steps below
            // all touch controls it creates.
            InitializeComponent();
            UIPosition uiPosition = new UIPosition(this);  // Class which handles the position of the dialog.
            //Link controls to helpfile and link helpfile keyword to helpbutton
            UIHelp uiHelp = new UIHelp(this, helpProvider, saveLoad, Constants.GetKeyValue());
            Load += DimensionHolesAlongProfileNetm046Form_Load;
            // dl must exist before any *_addDefaultItems method runs, since each of them calls
            // dl.GetText.
            dl = new PrivoRix("PeldaRia");
            dl.Localize(this);
            // label53 is left without text by the designer and only gets its text here.
            label53.Text = Constants.GetProtectedVersion();
        }

        /// <summary>
        /// This method lets us do things before the dialog opens. For example create event handlers.
        /// </summary>
        private void DimensionHolesAlongProfileNetm046Form_Load(object sender, EventArgs e)
        {
            Model myModel = new Model();
            // The suffix is matched against the end of each file name, so a file such as
            // "X.PART_NUM2.5_THICK.PROPERTIES" is listed as "X".
            List<String> extensions = GetAttributeFilesByWildcard(myModel, "PART_NUM2.5_THICK.PROPERTIES");

            // Only this combo is filled from files; the other combos keep the items set in the
            // designer.
            ComboBoxes_PopulateList(comboBoxRef_web_thk_open, extensions);

        }

        private void comboBoxRef_number_of_holes_on_end_addDefaultItems()
        {
            // Clearing first keeps the list from growing when the method is called again; the same
            // holds for the other *_addDefaultItems methods.
            comboBoxRef_number_of_holes_on_end.Items.Clear();
            comboBoxRef_number_of_holes_on_end.Items.Add(dl.GetText("Part with holes btw each pair of cut-holes"));
            comboBoxRef_number_of_holes_on_end.Items.Add(dl.GetText("Part with holes around each cut-hole"));
        }

        private void comboBoxRef_web_thk_closed_addDefaultItems()
        {
            comboBoxRef_web_thk_closed.Items.Clear();
            comboBoxRef_web_thk_closed.Items.Add(dl.GetText("Negative-Top of member"));
            comboBoxRef_web_thk_closed.Items.Add(dl.GetText("Positive-Bottom of member"));
        }

        private void comboBoxRef_number_of_holes_on_start_addDefaultItems()
        {
            comboBoxRef_number_of_holes_on_start.Items.Clear();
            comboBoxRef_number_of_holes_on_start.Items.Add(dl.GetText("Negative-Top of member"));
            comboBoxRef_number_of_holes_on_start.Items.Add(dl.GetText("Positive-Bottom of member"));
        }

        private void comboBoxRef_offset_start_addDefaultItems()
        {
            comboBoxRef_offset_start.Items.Clear();
            comboBoxRef_offset_start.Items.Add(dl.GetText("RTop of member"));
            comboBoxRef_offset_start.Items.Add(dl.GetText("RBottom of member"));
            comboBoxRef_offset_start.Items.Add(dl.GetText("DEFAULT"));
        }

        private void comboBoxRef_offset_mid_addDefaultItems()
        {
            comboBoxRef_offset_mid.Items.Clear();
            comboBoxRef_offset_mid.Items.Add(dl.GetText("Top of the part's lower edge"));
            comboBoxRef_offset_mid.Items.Add(dl.GetText("Bottom of the part's upper edge"));
        }

        private void comboBoxRef_Flange_thk_open_addDefaultItems()
        {
            comboBoxRef_Flange_thk_open.Items.Clear();
            comboBoxRef_Flange_thk_open.Items.Add(dl.GetText("Negative-Top of member"));
            comboBoxRef_Flange_thk_open.Items.Add(dl.GetText("Positive-Bottom of member"));
            // This method refills the multiplier list as well, so both lists are reset together.
            comboBoxValue_multiplier.Items.Clear();
            comboBoxValue_multiplier.Items.Add(dl.GetText("2"));
            comboBoxValue_multiplier.Items.Add(dl.GetText("3"));
            comboBoxValue_multiplier.Items.Add(dl.GetText("Auto"));
        }

        /// <summary>
        /// The current text survives only if it exactly equals one of the new options
        /// (case-sensitive); otherwise it is blanked. With text "B" and options "A","B" it stays
        /// "B"; with text "C" it becomes "". A null list leaves the combo empty. Any exception is
        /// swallowed and leaves the list as filled so far.
        /// </summary>
        private void ComboBoxes_PopulateList(ComboBox comboBox, List<string> options)
        {
            // Store current text to check whether it is among the new options
            string lastTypedText = comboBox.Text;

            comboBox.Items.Clear();

            try
            {
                if (options != null)
                {
                    foreach (string option in options)
                    {
                        comboBox.Items.Add(option);
                        if (lastTypedText != null && lastTypedText == option)
                        {
                            lastTypedText = null;
                        }
                    }
                }

                // Reset the text if it is not among the options
                if (lastTypedText != null)
                {
                    comboBox.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Folders are searched in a fixed order: model attributes first, then the XS_FIRM,
        /// XS_COMPANY and XS_PROJECT options. Because duplicates are dropped, a name keeps the
        /// position where it was first found.
        /// </summary>
        public static List<string> GetAttributeFilesByWildcard(Model model, string extension)
        {
            List<String> files = new List<string>();
            string modelPath = model.GetInfo().ModelPath;

            string attributesPath = Path.Combine(modelPath, "attributes");
            GetAttributePath(extension, attributesPath, ref files);

            // Get additional paths from Tekla settings
            for (int pathIndex = 0; pathIndex < 3; pathIndex++)
            {
                string optionPath = "";
                if (pathIndex == 0)
                    TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref optionPath);
                else if (pathIndex == 1)
                    TeklaStructuresSettings.GetAdvancedOption("XS_COMPANY", ref optionPath);
                else if (pathIndex == 2)
                    TeklaStructuresSettings.GetAdvancedOption("XS_PROJECT", ref optionPath);

                if (!string.IsNullOrWhiteSpace(optionPath))
                {
                    // One option may list several folders separated by ';'; empty entries are
                    // dropped, so "C:\a;;C:\b" gives two folders.
                    string[] parts = optionPath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string part in parts)
                    {
                        GetAttributePath(extension, part, ref files);
                    }
                }
            }

            return files;
        }

        private static bool GetAttributePath(string extension, string path, ref List<String> files)
        {
            // A missing folder is skipped without notice; the method returns true in every case,
            // so callers get no signal.
            if (Directory.Exists(path))
            {
                try
                {
                    string pattern = "*" + extension;
                    // Windows matches the pattern ignoring letter case, but the ordinal EndsWith
                    // below does not. A name whose suffix differs only in case therefore falls
                    // back to Path.GetExtension, fails the check and is not listed.
                    IEnumerable<string> foundFiles = Directory.EnumerateFiles(path, pattern);

                    foreach (string fileName in foundFiles)
                    {
                        string name = Path.GetFileName(fileName);
                        // The requested string holds dots of its own (PART_NUM2.5_THICK.PROPERTIES), so
                        // Path.GetExtension (".PROPERTIES") never equalled it and nothing was listed: the
                        // name's ending is compared instead, and the name shown is what stands before it.
                        string actualExt = name.EndsWith(extension, StringComparison.Ordinal) ? extension : Path.GetExtension(fileName);
                        // For "X.PART_NUM2.5_THICK.PROPERTIES" the substring is "X.", and TrimEnd
                        // strips the dot to give "X".
                        string nameWithoutExt = name.Substring(0, name.Length - actualExt.Length).TrimEnd('.');

                        if (actualExt == extension && !files.Contains(nameWithoutExt))
                        {
                            files.Add(nameWithoutExt);
                        }
                    }
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// This method gets called if user presses a key. Currently this is used for the tab key to enable spinning trough the input fields on this form.
        /// </summary>
        private void DimensionHolesAlongProfileNetm046Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                // The arguments move forward through tab-stop controls only, include nested
                // controls and wrap from the last control back to the first.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        // Находим все внутренние контролы и включаем/выключаем их, если это не Label и не PictureBox
        private void findAllControlsAndEnableDisable(Control.ControlCollection ctrlCollection, bool enable_disable, params Control[] control)
        {
            // Only the direct children of the given collection are visited; controls inside a
            // panel or tab page are not reached unless their own collection is passed.
            List<Control> controlList = new List<Control>();
            controlList.AddRange(control);
            foreach (Control variable in ctrlCollection)
            {
                if (!isIsolated(variable, controlList))
                {
                    // The type test is exact, so a class derived from Label or PictureBox would
                    // still be switched.
                    if (variable.GetType() == typeof(Label) || variable.GetType() == typeof(PictureBox))
                        { }
                    else variable.Enabled = enable_disable; // Включаем или выключаем элемент
                }
            }
        }

        /// <summary>
        /// Matching is by Name, not by reference, so any control sharing a name with a listed one
        /// counts as isolated.
        /// </summary>
        private bool isIsolated(Control input_control, List<Control> control)
        {
            bool trtr = false;
            foreach (Control variable in control)
            {
                // Если имена совпадают, то возвращаем true
                if (variable.Name == input_control.Name)
                {
                    trtr = true;
                    break;
                }
            }
            return trtr;
        }

        /// <summary>
        /// Wired to the OK button: it applies the values and then closes the dialog.
        /// </summary>
        private void ActionButton_Apply(Object obj, EventArgs e)
        {
            Apply();
            Close();
        }

        /// <summary>
        /// Wired to the Apply button: it applies the values and leaves the dialog open.
        /// </summary>
        private void ActionButton_OK(Object obj, EventArgs e)
        {
            Apply();
        }

        private void ActionButton_Modify(Object obj, EventArgs e)
        {
            Modify();
        }

        private void ActionButton_Get(Object obj, EventArgs e)
        {
            Get();
        }

        private void ActionButton_Select(Object obj, EventArgs e)
        {
            ToggleSelection();
        }

        private void ActionButton_Cancel(Object obj, EventArgs e)
        {
            Close();
        }

        private void comboBoxRef_flange_thk_open_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRef_Flange_thk_open.SelectedIndex == 0)
            {
                textBoxValue_web_thk_open.Enabled = true;
            }
            else
            {
                textBoxValue_web_thk_open.Enabled = false;
            }
        }

        /// <summary>
        /// This is the handler the designer attaches to the flange combo. Index 0 enables the value
        /// box and the multiplier; any other index, including -1 when nothing is selected, disables
        /// both.
        /// </summary>
        private void comboBoxRef_flange_thk_closed_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indx = comboBoxRef_Flange_thk_open.SelectedIndex;
            if (indx == 0)
            {
                textBoxValue_web_thk_open.Enabled = true;
                comboBoxValue_multiplier.Enabled = true;
            }
            else
            {
                textBoxValue_web_thk_open.Enabled = false;
                comboBoxValue_multiplier.Enabled = false;
            }
        }
    }
}
