/*
 * Builds the Tekla plugin dialog. It fills a combo box with the names of saved component attribute
 * files from every property directory, falling back through three file patterns until one finds
 * something. It keeps the chosen name in a hidden text box that is bound to the plugin attribute
 * "attribute", so the choice is saved and loaded with the other dialog values. The button-bar
 * handlers pass straight through to the base form's Apply, Modify, Get and ToggleSelection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Catalogs;

using TSMUI = Tekla.Structures.Model.UI;
using System.IO;

namespace CS_Wood_wall_on_panel_Net_m082
{
    public partial class CSWoodwallonpanelNetm082Form : PluginFormBase
    {
        /// <summary>
        /// Built from the language file in the constructor and used only there to localize the
        /// form's texts.
        /// </summary>
        PrivoRix privoRix;
        Model model;

        public CSWoodwallonpanelNetm082Form()
        {
            InitializeComponent();

            UIPosition uiPosition = new UIPosition(this);
            UIHelp uiHelp = new UIHelp(this, helpProvider, saveLoad, PrivoRix.helpFile);
            privoRix = new PrivoRix(PrivoRix.languageFile);
            privoRix.Localize(this);

            labelVersion.Text = Constants.GetProtectedVersion();
            model = new Tekla.Structures.Model.Model();
            // Set combo box
            comboBoxModify.SelectedIndex = 1;

            //Seam text
            labelMsg1.Text = labelMsg1.Text + "                                                 " +
                "                                                                                  " +
                "          ";
        }

        /// <summary>
        /// Order matters: the list must be filled before LoadAttribute can select the stored name.
        /// The selection handler is attached last, so the selection made while loading is not
        /// written back to the attribute.
        /// </summary>
        private void CSWoodwallonpanelNetm082_Load(object sender, EventArgs e)
        {
            LoadComponentProperties();
            LoadAttribute();
            cbPluginAttributes.SelectedIndexChanged += new EventHandler(cbPluginAttributes_SelectedIndexChanged);
        }


        /// <summary>
        /// Because KeyPreview is on, the form sees Tab first and moves focus forward among tab-stop
        /// controls, including nested ones, wrapping from the last control to the first.
        /// </summary>
        private void CSWoodwallonpanelNetm082_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                SelectNextControl(ActiveControl, true /*forward*/, true, true, true);
            }
        }


        private void buttonOk_Click(object sender, EventArgs e)
        {
            Apply();
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            Modify();
        }

        private void buttonGet_Click(object sender, EventArgs e)
        {
            Get();
        }

        private void buttonOnOff_Click(object sender, EventArgs e)
        {
            ToggleSelection();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Tries "&lt;type prefix&gt;*.E26", then "CSCOM25.E25", then "TEKLACOM44.T44", moving to
        /// the next pattern only when the earlier ones added no name at all. A name found in
        /// several directories is listed once.
        /// </summary>
        private void LoadComponentProperties()
        {
            // Set plugin attribute files
            cbPluginAttributes.Items.Clear();

            List<string> fileName = new List<string>();

            foreach (string i in EnvironmentFiles.PropertyFileDirectories)
            {
                // Mended: the pattern had no wildcard, so it matched only a file named "<prefix>.E26" and the list
                // could hold one name at most (no choice to make); it now takes every "<prefix>*.E26".
                foreach (string attr in Directory.GetFiles(i, GetComponentType("26") + "*.E26"))
                    AddAttributeFileName(attr, ref fileName, cbPluginAttributes);
            }

            //If dont have in attributes css component 26, search css component 25
            if (fileName.Count == 0)
            {
                foreach (string i in EnvironmentFiles.PropertyFileDirectories)
                {
                    foreach (string attr in Directory.GetFiles(i, "CSCOM25.E25"))
                        AddAttributeFileName(attr, ref fileName, cbPluginAttributes);
                }
            }
            //If dont have in attributes any css, search tekla component 44
            if (fileName.Count == 0)
            {
                foreach (string i in EnvironmentFiles.PropertyFileDirectories)
                {
                    foreach (string attr in Directory.GetFiles(i, "TEKLACOM44.T44"))
                        AddAttributeFileName(attr, ref fileName, cbPluginAttributes);
                }
            }

            // Set combo box with given attribute
            if (fileName.Contains("CS_Wood wall on panel_Net_m082"))
            {
                cbPluginAttributes.Text = "CS_Wood wall on panel_Net_m082";
            }
            else if (fileName.Count > 0)
            {
                cbPluginAttributes.Text = fileName[0];
            }
        }

        /// <summary>
        /// A numeric argument matches the catalog item by number, any other argument matches by
        /// name. If TryParse fails, number stays 0 and the name branch is used. If nothing matches,
        /// or the type has no case below, the result is an empty string.
        /// </summary>
        private string GetComponentType(string name)
        {
            string attrType = string.Empty;

            CatalogHandler cHandle = new CatalogHandler();
            ComponentItemEnumerator en = cHandle.GetComponentItems();

            int number;
            bool result = int.TryParse(name, out number);
            ComponentItem.ComponentTypeEnum type = new ComponentItem.ComponentTypeEnum();

            while (en.MoveNext())
            {
                ComponentItem en1 = en.Current;
                if (number > 0)
                {
                    if (en1.Number == number)
                    {
                        type = en1.Type;
                        break;
                    }
                }
                else if (en1.Name == name)
                {
                    type = en1.Type;
                    break;
                }
            }

            switch ((int)type)
            {
                case 25:
                case 26:
                    attrType = "TEKLACOM";
                    break;
                case 24:
                case 27:
                    attrType = "CSCOM";
                    break;
                case 43:
                    attrType = "BEAM";
                    break;
            }

            return attrType;
        }

        /// <summary>
        /// Takes the list by ref, but only its contents change. The list and the combo box items
        /// are kept in step, so both hold the same unique names.
        /// </summary>
        private void AddAttributeFileName(string attributeFilePath, ref List <string> componentTypeStrings, ComboBox cbPluginAttributes)
        {
            string attributeFile = GetFileName(attributeFilePath);

            if (!componentTypeStrings.Contains(attributeFile))
            {
                cbPluginAttributes.Items.Add(attributeFile);
                componentTypeStrings.Add(attributeFile);
            }
        }

        /// <summary>
        /// Scans backwards to the last '\' or '/'. Each '.' clears what was gathered, so the
        /// extension is dropped. For example, "dir\abc.E26" gathers "62E", clears it at '.',
        /// gathers "cba", and stops at '\' with "abc". A path without a separator gives null.
        /// </summary>
        private string GetFileName(string path)
        {
            string fileName = string.Empty;
            int index = path.Length - 1;
            while (index >= 0)
            {
                if (path[index].Equals('\\')) return ReverseString(fileName);
                if (path[index].Equals('/')) return ReverseString(fileName);
                fileName += path[index];
                if (path[index].Equals('.')) fileName = string.Empty;
                index--;
            }

            return null;
        }

        /// <summary>
        /// Builds the string one character at a time from the end, so "cba" becomes "abc".
        /// </summary>
        private string ReverseString(string inputString)
        {
            string reverseString = string.Empty;

            for (int index = inputString.Length - 1; index >= 0; index--)
            {
                reverseString = reverseString + inputString[index];
            }

            return reverseString;
        }


        /// <summary>
        /// Reads the stored attribute value and selects the first item equal to it. If no item
        /// matches, the current selection is left as it is.
        /// </summary>
        private void LoadAttribute()
        {
            String customName = GetAttributeValue<string>(textBoxCustomName);

            for (int i = 0; i < cbPluginAttributes.Items.Count; i++)
            {
                if (cbPluginAttributes.Items[i].ToString().Equals(customName))
                {
                    cbPluginAttributes.SelectedIndex = i;
                    return;
                }
            }
        }

        private void cbPluginAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The hidden text box carries the name to the bound "attribute" value, and
            // SetAttributeValue stores it so a later Apply or save includes it.
            textBoxCustomName.Text = cbPluginAttributes.SelectedItem.ToString();

            SetAttributeValue(textBoxCustomName, textBoxCustomName.Text);
        }

        /// <summary>
        /// Runs after the save/load control loads a settings file, so the combo box follows the
        /// name just loaded.
        /// </summary>
        private void CSWoodwallonpanelNetm082_AttributesLoaded(object sender, EventArgs e)
        {
            LoadAttribute();
        }
    }
}
