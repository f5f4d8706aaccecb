/*
 * A plugin dialog form for Tekla Structures. The constructor builds the designer controls, fills
 * two filter combo boxes with file names gathered from the model folder and from advanced options,
 * sets up privoRix for localization, and waits for FormInitialized before filling the seven-entry
 * choice list that needs privoRix. The button handlers hand Apply, Modify, Get, ToggleSelection
 * and Close to the PluginFormBase machinery. Most other methods are change handlers that turn
 * groups of text boxes, combo boxes and checkboxes on or off from the SelectedIndex of one
 * controlling combo box. The frame handlers then call their sub-mode handler, and the zone-mode
 * handler can call the per-zone updaters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

namespace CydeLia
{
    public partial class CydeLiaForm : PluginFormBase
    {
        /// <summary>
        /// The localization helper is assigned once in the constructor and read by
        /// FillSelectionItems. The private setter means only this class can replace it; outside
        /// code can read it.
        /// </summary>
        public PrivoRix privoRix { get; private set; }

        /// <summary>
        /// Main constructor for the plugin
        /// </summary>
        public CydeLiaForm()
        {
            InitializeComponent();
            // The choice list is filled only once the base form signals it is initialized, because
            // FillSelectionItems needs privoRix, which is set further down in this
            // constructor.
            FormInitialized += FillSelectionItems;

            // This call runs before privoRix is assigned. That works because LoadModelOptions and
            // ResetSelections never read privoRix. Moving any privoRix-dependent call above the
            // next line would make that call see null.
            LoadModelOptions();
            // privoRix is created after InitializeComponent, so Localize(this) runs against a form
            // whose designer controls already exist.
            privoRix = new PrivoRix(EmbeddedStrings.LookupString(14347));
            privoRix.Localize(this);

            // The version label is set in code after localization, so its text comes from
            // Constants rather than from the localized designer value.
            lblVersion.Text = Constants.GetProtectedVersion();
            // These helper objects are constructed and never stored, so whatever they do for this
            // form has to happen inside their constructors. The help helper receives the help
            // button, the button panel and a looked-up string.
            new UIPosition(this);
            new UIHelp(this, btnHelp, pnlButtonBox, EmbeddedStrings.LookupString(14433));
            new FormHelper(this);
        }

        /// <summary>
        /// Key-press handler. A tab character moves focus to the next control in tab order. The
        /// arguments ask for forward order, tab stops only, nested controls included, and
        /// wrap-around at the end. Other keys are left for normal processing.
        /// </summary>
        private void HandleTabKey(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Returns true as soon as an entry's Name equals control.Name, comparing by name rather
        /// than by reference. An empty list returns false, and so does a list whose names all
        /// differ. Two different controls that share a name count as a match.
        /// </summary>
        private bool ContainsControlNamed(Control control, List<Control> controlCollection)
        {
            // The result starts as false and changes only inside the loop. A list with no match
            // therefore falls through to false.
            bool rtnValue = false;

            foreach (Control childControl in controlCollection)
            {
                if (childControl.Name == control.Name)
                {
                    rtnValue = true;
                    // The loop stops at the first match, because one match is enough to decide the
                    // result.
                    break;
                }
            }


            return rtnValue;
        }

        /// <summary>
        /// Apply runs before Close, so the dialog values are read and applied while the form and
        /// its controls still exist. If the order were swapped, Apply would run against a closed
        /// form.
        /// </summary>
        private void ApplyAndClose(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        /// <summary>
        /// Applies the current values and keeps the dialog open. ApplyAndClose adds closing on top
        /// of this.
        /// </summary>
        private void OnApply(object sender, EventArgs e)
        {
            this.Apply();
        }

        /// <summary>
        /// Forwards to the base form's Modify.
        /// </summary>
        private void OnModify(object sender, EventArgs e)
        {
            this.Modify();
        }

        /// <summary>
        /// Calls the base Get explicitly through base.
        /// </summary>
        private void OnGet(object sender, EventArgs e)
        {
            base.Get();
        }

        /// <summary>
        /// Forwards to the base ToggleSelection.
        /// </summary>
        private void OnToggleSelection(object sender, EventArgs e)
        {
            base.ToggleSelection();
        }

        /// <summary>
        /// Closes the form without calling Apply, so pending edits are not applied.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs from FormInitialized. It rebuilds the choice list from scratch, and each entry is a
        /// looked-up prefix, privoRix-translated text and, for entries 1 to 6, a looked-up suffix.
        /// The add order fixes the positions: entry 0 comes first, entries 1 to 3 share one
        /// translated middle text, and entries 4 to 6 share another, with matching suffixes in the
        /// same order. Changing the order changes which SelectedIndex means which entry.
        /// </summary>
        private void FillSelectionItems(object sender, EventArgs e)
        {
            // Clearing first means that if the handler runs more than once, the list holds seven
            // entries rather than growing by seven each time.
            cbo_leave_opening_foreursides.Items.Clear();

            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14436) + privoRix.GetText(EmbeddedStrings.LookupString(14422)));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14405) + privoRix.GetText(EmbeddedStrings.LookupString(14512)) + EmbeddedStrings.LookupString(14501));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14436) + privoRix.GetText(EmbeddedStrings.LookupString(14512)) + EmbeddedStrings.LookupString(14484));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14436) + privoRix.GetText(EmbeddedStrings.LookupString(14512)) + EmbeddedStrings.LookupString(14587));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14405) + privoRix.GetText(EmbeddedStrings.LookupString(14569)) + EmbeddedStrings.LookupString(14501));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14436) + privoRix.GetText(EmbeddedStrings.LookupString(14569)) + EmbeddedStrings.LookupString(14484));
            cbo_leave_opening_foreursides.Items.Add(EmbeddedStrings.LookupString(14436) + privoRix.GetText(EmbeddedStrings.LookupString(14569)) + EmbeddedStrings.LookupString(14587));
        }

        /// <summary>
        /// Lists the base names of matching files from every property-file directory, then selects
        /// or types the configured value. The directories are scanned in the order EnvironmentFiles
        /// gives them, and a name already in the list is skipped. So when two directories hold the
        /// same base name, the list keeps one entry, added at the first directory that had it.
        /// </summary>
        private void LoadPropertyFiles()
        {
            foreach (var path in EnvironmentFiles.PropertyFileDirectories)
            {
                // The search pattern comes from the string table, and each match is a full path
                // that is cut down to its base name before being listed.
                foreach (var file in Directory.GetFiles(path, EmbeddedStrings.LookupString(14567)))
                {
                    var sheetName = GetFileBaseName(file);

                    // Items.Contains compares the strings exactly. Names that differ only in
                    // letter case are both added.
                    if (detailComboBox.Items.Contains(sheetName)) continue;
                    detailComboBox.Items.Add(sheetName);
                }
            }

            var configured = string.Empty;

            try
            {
                // The configured value is first read through the attribute binding of
                // attributeTextBox.
                configured = GetAttributeValue<string>(attributeTextBox);
            }
            catch
            {
                // If that read throws for any reason, the raw text of the same text box is used
                // instead, so loading continues.
                configured = attributeTextBox.Text;
            }

            // An empty configured value is replaced by a looked-up default name. The same
            // looked-up string is used by ResetSelections.
            if (configured == string.Empty)
                configured = EmbeddedStrings.LookupString(15315);

            // If the configured name is among the scanned files it is selected by index. Otherwise
            // it is typed into the combo text, so a name with no matching file still shows.
            var index = detailComboBox.Items.IndexOf(configured);
            if (index < 0)
            {
                detailComboBox.Text = configured;
            }
            else
            {
                detailComboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Returns the file name without its directory and extension.
        /// </summary>
        private string GetFileBaseName(string path)
        {
            // Characters are gathered from the end of the path backwards, so sheetName holds the
            // file name reversed until ReverseString puts it back in order.
            var sheetName = string.Empty;
            // Trace for "C:\dir\a.b.c": 'c' gives "c", then '.' makes "c." and resets it to empty,
            // then 'b' gives "b", then '.' resets again, then 'a' gives "a", then '\' returns "a".
            // Because every dot resets the buffer, the result is the text before the first dot of
            // the file name. "Sheet.ext" gives "Sheet".
            for (var i = path.Length - 1; i >= 0; i--)
            {
                // Both backslash and forward slash end the file-name part, so paths using either
                // separator work. A path that ends in a separator returns an empty string.
                if (path[i] == '\\' || path[i] == '/')
                {
                    return ReverseString(sheetName);
                }

                sheetName += path[i];

                // The dot is appended first and then wiped by the reset, so no dot and nothing to
                // its right survives in the result.
                if (path[i] == '.')
                {
                    sheetName = string.Empty;
                }
            }

            // This is reached only when the path has no separator at all. A bare name such as
            // "Sheet.ext" gives an empty string here, not "Sheet".
            return string.Empty;
        }

        /// <summary>
        /// Just reverse the string.
        /// </summary>
        private static string ReverseString(string path)
        {
            // Builds a new string by appending characters from last to first. An empty input
            // returns an empty string. Each append creates a new string, which is fine for short
            // file names.
            var result = string.Empty;

            for (var i = path.Length - 1; i >= 0; i--)
            {
                result = result + path[i];
            }

            return result;
        }

        /// <summary>
        /// Change handler for cb_Material. Index 0 enables the part filter text and checkbox and
        /// disables the individual property text boxes, but leaves their checkboxes enabled; the
        /// user-property pair is disabled entirely. Any other index, including -1 when nothing is
        /// selected, takes the default branch. That branch does the reverse: the filter pair is
        /// off, every property text box and the user-property pair are on, and the individual
        /// checkboxes are off.
        /// </summary>
        private void UpdatePrimaryStateControls(object sender, EventArgs e)
        {
            switch (cb_Material.SelectedIndex)
            {
                case 0:
                    txt_PartFilter.Enabled = true;
                    chk_PartFilter.Enabled = true;
                    txt_Name.Enabled = false;
                    txt_Class.Enabled = false;
                    chck_Name.Enabled = true;
                    chk_Class.Enabled = true;
                    txt_Grade.Enabled = false;
                    txt_Finish.Enabled = false;
                    chck_Grade.Enabled = true;
                    chk_Finish.Enabled = true;
                    txt_Profile.Enabled = false;
                    txt_Material.Enabled = false;
                    chck_Profile.Enabled = true;
                    chk_Material.Enabled = true;
                    txt_Position.Enabled = false;
                    txt_Detail.Enabled = false;
                    chk_Position.Enabled = true;
                    chck_Detail.Enabled = true;
                    txt_UserProperty.Enabled = false;
                    chk_UserProperty.Enabled = false;
                    break;
                default:
                    txt_PartFilter.Enabled = false;
                    chk_PartFilter.Enabled = false;
                    txt_Name.Enabled = true;
                    txt_Class.Enabled = true;
                    chck_Name.Enabled = false;
                    chk_Class.Enabled = false;
                    txt_Grade.Enabled = true;
                    txt_Finish.Enabled = true;
                    chck_Grade.Enabled = false;
                    chk_Finish.Enabled = false;
                    txt_Profile.Enabled = true;
                    txt_Material.Enabled = true;
                    chck_Profile.Enabled = false;
                    chk_Material.Enabled = false;
                    txt_Position.Enabled = true;
                    txt_Detail.Enabled = true;
                    chk_Position.Enabled = false;
                    chck_Detail.Enabled = false;
                    txt_UserProperty.Enabled = true;
                    chk_UserProperty.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// The same enable pattern as UpdatePrimaryStateControls, driven by cb_Rebar and applied to
        /// the rebar controls. Index 0 turns on the rebar filter and the property checkboxes, and
        /// every other index, -1 included, turns on the rebar property text boxes and the
        /// user-property pair. Changes to the enable rules usually need to be made in both
        /// handlers.
        /// </summary>
        private void UpdateSecondaryControls(object sender, EventArgs e)
        {
            switch (cb_Rebar.SelectedIndex)
            {
                case 0:
                    txt_RebarFilter.Enabled = true;
                    chk_RebarFilter.Enabled = true;
                    txt_RebarName.Enabled = false;
                    txt_RebarClass.Enabled = false;
                    chk_RebarName.Enabled = true;
                    chk_RebarClass.Enabled = true;
                    txt_RebarGrade.Enabled = false;
                    txt_RebarFinish.Enabled = false;
                    chk_RebarGrade.Enabled = true;
                    chk_RebarFinish.Enabled = true;
                    txt_RebarProfile.Enabled = false;
                    txt_RebarMaterial.Enabled = false;
                    chk_RebarProfile.Enabled = true;
                    chk_RebarMaterial.Enabled = true;
                    txt_RebarPosition.Enabled = false;
                    txt_RebarDetail.Enabled = false;
                    chk_RebarPosition.Enabled = true;
                    chk_RebarDetail.Enabled = true;
                    txt_RebarUserProperty.Enabled = false;
                    chk_RebarUserProperty.Enabled = false;
                    break;
                default:
                    txt_RebarFilter.Enabled = false;
                    chk_RebarFilter.Enabled = false;
                    txt_RebarName.Enabled = true;
                    txt_RebarClass.Enabled = true;
                    chk_RebarName.Enabled = false;
                    chk_RebarClass.Enabled = false;
                    txt_RebarGrade.Enabled = true;
                    txt_RebarFinish.Enabled = true;
                    chk_RebarGrade.Enabled = false;
                    chk_RebarFinish.Enabled = false;
                    txt_RebarProfile.Enabled = true;
                    txt_RebarMaterial.Enabled = true;
                    chk_RebarProfile.Enabled = false;
                    chk_RebarMaterial.Enabled = false;
                    txt_RebarPosition.Enabled = true;
                    txt_RebarDetail.Enabled = true;
                    chk_RebarPosition.Enabled = false;
                    chk_RebarDetail.Enabled = false;
                    txt_RebarUserProperty.Enabled = true;
                    chk_RebarUserProperty.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Change handler for cb_Option. Index 0 enables the filter pair and disables the value
        /// pair. Any other index, -1 included, swaps them, so exactly one of the two pairs is
        /// enabled at a time.
        /// </summary>
        private void UpdateTertiaryControls(object sender, EventArgs e)
        {
            switch (cb_Option.SelectedIndex)
            {
                case 0:
                    txt_OptionFilter.Enabled = true;
                    chk_OptionFilter.Enabled = true;
                    txt_OptionValue.Enabled = false;
                    chk_OptionValue.Enabled = false;
                    break;
                default:
                    txt_OptionFilter.Enabled = false;
                    chk_OptionFilter.Enabled = false;
                    txt_OptionValue.Enabled = true;
                    chk_OptionValue.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Sets the zone fields from cb_ZoneMode and cb_ZoneDetail. Mode 0 disables every zone
        /// control. Modes 1 and 2 enable one of the two Mode rows and the Common rows, and disable
        /// the other Mode row. Any other mode index, -1 included, changes nothing.
        /// </summary>
        private void UpdateModeControls(object sender, EventArgs e)
        {
            // With detail index 1, slots 2 to 5 of the Mode and Common rows follow the mode's
            // enabled state. With any other detail index only slot 1 is enabled. For example, mode
            // 1 with detail 0 enables txt_Mode1Start1 and disables txt_Mode1Start2 through
            // txt_Mode1Start5.
            var detailed = cb_ZoneDetail.SelectedIndex == 1;

            // Mode 0 disables all eighty zone controls: the Mode1, Mode2 and Common start and end
            // fields, the start and end type combos, and every checkbox with them.
            if (cb_ZoneMode.SelectedIndex == 0)
            {
                txt_Mode1Start1.Enabled = false;
                txt_Mode1Start2.Enabled = false;
                txt_Mode1Start3.Enabled = false;
                txt_Mode1Start4.Enabled = false;
                txt_Mode1Start5.Enabled = false;
                txt_Mode1End1.Enabled = false;
                txt_Mode1End2.Enabled = false;
                txt_Mode1End3.Enabled = false;
                txt_Mode1End4.Enabled = false;
                txt_Mode1End5.Enabled = false;
                txt_Mode2Start1.Enabled = false;
                txt_Mode2Start2.Enabled = false;
                txt_Mode2Start3.Enabled = false;
                txt_Mode2Start4.Enabled = false;
                txt_Mode2Start5.Enabled = false;
                txt_Mode2End1.Enabled = false;
                txt_Mode2End2.Enabled = false;
                txt_Mode2End3.Enabled = false;
                txt_Mode2End4.Enabled = false;
                txt_Mode2End5.Enabled = false;
                chk_Mode1Start1.Enabled = false;
                chk_Mode1Start2.Enabled = false;
                chk_Mode1Start3.Enabled = false;
                chk_Mode1Start4.Enabled = false;
                chk_Mode1Start5.Enabled = false;
                chk_Mode1End1.Enabled = false;
                chk_Mode1End2.Enabled = false;
                chk_Mode1End3.Enabled = false;
                chk_Mode1End4.Enabled = false;
                chk_Mode1End5.Enabled = false;
                chk_Mode2Start1.Enabled = false;
                chk_Mode2Start2.Enabled = false;
                chk_Mode2Start3.Enabled = false;
                chk_Mode2Start4.Enabled = false;
                chk_Mode2Start5.Enabled = false;
                chk_Mode2End1.Enabled = false;
                chk_Mode2End2.Enabled = false;
                chk_Mode2End3.Enabled = false;
                chk_Mode2End4.Enabled = false;
                chk_Mode2End5.Enabled = false;
                txt_CommonStart1.Enabled = false;
                txt_CommonStart2.Enabled = false;
                txt_CommonStart3.Enabled = false;
                txt_CommonStart4.Enabled = false;
                txt_CommonStart5.Enabled = false;
                chk_CommonStart1.Enabled = false;
                chk_CommonStart2.Enabled = false;
                chk_CommonStart3.Enabled = false;
                chk_CommonStart4.Enabled = false;
                chk_CommonStart5.Enabled = false;
                txt_CommonEnd1.Enabled = false;
                txt_CommonEnd2.Enabled = false;
                txt_CommonEnd3.Enabled = false;
                txt_CommonEnd4.Enabled = false;
                txt_CommonEnd5.Enabled = false;
                chk_CommonEnd1.Enabled = false;
                chk_CommonEnd2.Enabled = false;
                chk_CommonEnd3.Enabled = false;
                chk_CommonEnd4.Enabled = false;
                chk_CommonEnd5.Enabled = false;
                cmb_StartType1.Enabled = false;
                cmb_StartType2.Enabled = false;
                cmb_StartType3.Enabled = false;
                cmb_StartType4.Enabled = false;
                cmb_StartType5.Enabled = false;
                chk_StartType1.Enabled = false;
                chk_StartType2.Enabled = false;
                chk_StartType3.Enabled = false;
                chk_StartType4.Enabled = false;
                chk_StartType5.Enabled = false;
                cmb_EndType1.Enabled = false;
                cmb_EndType2.Enabled = false;
                cmb_EndType3.Enabled = false;
                cmb_EndType4.Enabled = false;
                cmb_EndType5.Enabled = false;
                chk_EndType1.Enabled = false;
                chk_EndType2.Enabled = false;
                chk_EndType3.Enabled = false;
                chk_EndType4.Enabled = false;
                chk_EndType5.Enabled = false;
            }
            else if (cb_ZoneMode.SelectedIndex == 1)
            {
                // Mode 1 enables the Mode1 and Common rows, with slot 1 always on and slots 2 to 5
                // on only when detailed. The Mode2 row is switched off.
                txt_Mode1Start1.Enabled = true;
                txt_Mode1Start2.Enabled = detailed;
                txt_Mode1Start3.Enabled = detailed;
                txt_Mode1Start4.Enabled = detailed;
                txt_Mode1Start5.Enabled = detailed;
                txt_Mode1End1.Enabled = true;
                txt_Mode1End2.Enabled = detailed;
                txt_Mode1End3.Enabled = detailed;
                txt_Mode1End4.Enabled = detailed;
                txt_Mode1End5.Enabled = detailed;
                txt_Mode2Start1.Enabled = false;
                txt_Mode2Start2.Enabled = false;
                txt_Mode2Start3.Enabled = false;
                txt_Mode2Start4.Enabled = false;
                txt_Mode2Start5.Enabled = false;
                txt_Mode2End1.Enabled = false;
                txt_Mode2End2.Enabled = false;
                txt_Mode2End3.Enabled = false;
                txt_Mode2End4.Enabled = false;
                txt_Mode2End5.Enabled = false;
                chk_Mode1Start1.Enabled = true;
                chk_Mode1Start2.Enabled = detailed;
                chk_Mode1Start3.Enabled = detailed;
                chk_Mode1Start4.Enabled = detailed;
                chk_Mode1Start5.Enabled = detailed;
                chk_Mode1End1.Enabled = true;
                chk_Mode1End2.Enabled = detailed;
                chk_Mode1End3.Enabled = detailed;
                chk_Mode1End4.Enabled = detailed;
                chk_Mode1End5.Enabled = detailed;
                chk_Mode2Start1.Enabled = false;
                chk_Mode2Start2.Enabled = false;
                chk_Mode2Start3.Enabled = false;
                chk_Mode2Start4.Enabled = false;
                chk_Mode2Start5.Enabled = false;
                chk_Mode2End1.Enabled = false;
                chk_Mode2End2.Enabled = false;
                chk_Mode2End3.Enabled = false;
                chk_Mode2End4.Enabled = false;
                chk_Mode2End5.Enabled = false;
                txt_CommonStart1.Enabled = true;
                txt_CommonStart2.Enabled = detailed;
                txt_CommonStart3.Enabled = detailed;
                txt_CommonStart4.Enabled = detailed;
                txt_CommonStart5.Enabled = detailed;
                chk_CommonStart1.Enabled = true;
                chk_CommonStart2.Enabled = detailed;
                chk_CommonStart3.Enabled = detailed;
                chk_CommonStart4.Enabled = detailed;
                chk_CommonStart5.Enabled = detailed;
                txt_CommonEnd1.Enabled = true;
                txt_CommonEnd2.Enabled = detailed;
                txt_CommonEnd3.Enabled = detailed;
                txt_CommonEnd4.Enabled = detailed;
                txt_CommonEnd5.Enabled = detailed;
                chk_CommonEnd1.Enabled = true;
                chk_CommonEnd2.Enabled = detailed;
                chk_CommonEnd3.Enabled = detailed;
                chk_CommonEnd4.Enabled = detailed;
                chk_CommonEnd5.Enabled = detailed;
                // The start and end type combos and their checkboxes are enabled for all five
                // slots whether or not detailed is set.
                cmb_StartType1.Enabled = true;
                cmb_StartType2.Enabled = true;
                cmb_StartType3.Enabled = true;
                cmb_StartType4.Enabled = true;
                cmb_StartType5.Enabled = true;
                chk_StartType1.Enabled = true;
                chk_StartType2.Enabled = true;
                chk_StartType3.Enabled = true;
                chk_StartType4.Enabled = true;
                chk_StartType5.Enabled = true;
                cmb_EndType1.Enabled = true;
                cmb_EndType2.Enabled = true;
                cmb_EndType3.Enabled = true;
                cmb_EndType4.Enabled = true;
                cmb_EndType5.Enabled = true;
                chk_EndType1.Enabled = true;
                chk_EndType2.Enabled = true;
                chk_EndType3.Enabled = true;
                chk_EndType4.Enabled = true;
                chk_EndType5.Enabled = true;

                // With cb_ZoneCustom at index 1, the ten per-zone updaters run last. Any Enabled
                // values they set therefore replace the ones assigned above. Calling them earlier
                // would let this block overwrite their result.
                if (cb_ZoneCustom.SelectedIndex == 1)
                {
                    UpdateZone1Fields(sender, e);
                    UpdateZone2Fields(sender, e);
                    UpdateZone3Fields(sender, e);
                    UpdateZone4Fields(sender, e);
                    UpdateZone5Fields(sender, e);
                    UpdateEndZone1Fields(sender, e);
                    UpdateEndZone2Fields(sender, e);
                    UpdateEndZone3Fields(sender, e);
                    UpdateEndZone4Fields(sender, e);
                    UpdateEndZone5Fields(sender, e);
                }
            }
            else if (cb_ZoneMode.SelectedIndex == 2)
            {
                // Mode 2 mirrors mode 1 with the rows swapped: the Mode2 row follows the detailed
                // rule and the Mode1 row is switched off. The Common rows and the type combos get
                // the same states as in mode 1.
                txt_Mode1Start1.Enabled = false;
                txt_Mode1Start2.Enabled = false;
                txt_Mode1Start3.Enabled = false;
                txt_Mode1Start4.Enabled = false;
                txt_Mode1Start5.Enabled = false;
                txt_Mode1End1.Enabled = false;
                txt_Mode1End2.Enabled = false;
                txt_Mode1End3.Enabled = false;
                txt_Mode1End4.Enabled = false;
                txt_Mode1End5.Enabled = false;
                txt_Mode2Start1.Enabled = true;
                txt_Mode2Start2.Enabled = detailed;
                txt_Mode2Start3.Enabled = detailed;
                txt_Mode2Start4.Enabled = detailed;
                txt_Mode2Start5.Enabled = detailed;
                txt_Mode2End1.Enabled = true;
                txt_Mode2End2.Enabled = detailed;
                txt_Mode2End3.Enabled = detailed;
                txt_Mode2End4.Enabled = detailed;
                txt_Mode2End5.Enabled = detailed;
                chk_Mode1Start1.Enabled = false;
                chk_Mode1Start2.Enabled = false;
                chk_Mode1Start3.Enabled = false;
                chk_Mode1Start4.Enabled = false;
                chk_Mode1Start5.Enabled = false;
                chk_Mode1End1.Enabled = false;
                chk_Mode1End2.Enabled = false;
                chk_Mode1End3.Enabled = false;
                chk_Mode1End4.Enabled = false;
                chk_Mode1End5.Enabled = false;
                chk_Mode2Start1.Enabled = true;
                chk_Mode2Start2.Enabled = detailed;
                chk_Mode2Start3.Enabled = detailed;
                chk_Mode2Start4.Enabled = detailed;
                chk_Mode2Start5.Enabled = detailed;
                chk_Mode2End1.Enabled = true;
                chk_Mode2End2.Enabled = detailed;
                chk_Mode2End3.Enabled = detailed;
                chk_Mode2End4.Enabled = detailed;
                chk_Mode2End5.Enabled = detailed;
                txt_CommonStart1.Enabled = true;
                txt_CommonStart2.Enabled = detailed;
                txt_CommonStart3.Enabled = detailed;
                txt_CommonStart4.Enabled = detailed;
                txt_CommonStart5.Enabled = detailed;
                chk_CommonStart1.Enabled = true;
                chk_CommonStart2.Enabled = detailed;
                chk_CommonStart3.Enabled = detailed;
                chk_CommonStart4.Enabled = detailed;
                chk_CommonStart5.Enabled = detailed;
                txt_CommonEnd1.Enabled = true;
                txt_CommonEnd2.Enabled = detailed;
                txt_CommonEnd3.Enabled = detailed;
                txt_CommonEnd4.Enabled = detailed;
                txt_CommonEnd5.Enabled = detailed;
                chk_CommonEnd1.Enabled = true;
                chk_CommonEnd2.Enabled = detailed;
                chk_CommonEnd3.Enabled = detailed;
                chk_CommonEnd4.Enabled = detailed;
                chk_CommonEnd5.Enabled = detailed;
                cmb_StartType1.Enabled = true;
                cmb_StartType2.Enabled = true;
                cmb_StartType3.Enabled = true;
                cmb_StartType4.Enabled = true;
                cmb_StartType5.Enabled = true;
                chk_StartType1.Enabled = true;
                chk_StartType2.Enabled = true;
                chk_StartType3.Enabled = true;
                chk_StartType4.Enabled = true;
                chk_StartType5.Enabled = true;
                cmb_EndType1.Enabled = true;
                cmb_EndType2.Enabled = true;
                cmb_EndType3.Enabled = true;
                cmb_EndType4.Enabled = true;
                cmb_EndType5.Enabled = true;
                chk_EndType1.Enabled = true;
                chk_EndType2.Enabled = true;
                chk_EndType3.Enabled = true;
                chk_EndType4.Enabled = true;
                chk_EndType5.Enabled = true;

                // The same ordering reason as in the mode 1 branch: the per-zone updaters must run
                // after the bulk assignments so their states win.
                if (cb_ZoneCustom.SelectedIndex == 1)
                {
                    UpdateZone1Fields(sender, e);
                    UpdateZone2Fields(sender, e);
                    UpdateZone3Fields(sender, e);
                    UpdateZone4Fields(sender, e);
                    UpdateZone5Fields(sender, e);
                    UpdateEndZone1Fields(sender, e);
                    UpdateEndZone2Fields(sender, e);
                    UpdateEndZone3Fields(sender, e);
                    UpdateEndZone4Fields(sender, e);
                    UpdateEndZone5Fields(sender, e);
                }
            }
        }

        /// <summary>
        /// Change handler for cb_Frame. Index 0 disables every frame control and returns early,
        /// without calling UpdateSubModeControls. Any other index enables the two value fields and
        /// the sub-mode and style combos, then leaves the four sub fields to UpdateSubModeControls.
        /// </summary>
        private void UpdateFrameControls(object sender, EventArgs e)
        {
            if (cb_Frame.SelectedIndex == 0)
            {
                txt_FrameValue1.Enabled = false;
                txt_FrameValue2.Enabled = false;
                txt_FrameSub1.Enabled = false;
                txt_FrameSub2.Enabled = false;
                txt_FrameSub3.Enabled = false;
                txt_FrameSub4.Enabled = false;
                txt_FrameExtra1.Enabled = false;
                txt_FrameExtra2.Enabled = false;
                txt_FrameExtra3.Enabled = false;
                txt_FrameExtra4.Enabled = false;
                cb_FrameSubMode.Enabled = false;
                cb_FrameStyle.Enabled = false;
                chk_FrameValue1.Enabled = false;
                chk_FrameValue2.Enabled = false;
                chk_FrameSub1.Enabled = false;
                chk_FrameSub2.Enabled = false;
                chk_FrameSub3.Enabled = false;
                chk_FrameSub4.Enabled = false;
                chk_FrameExtra1.Enabled = false;
                chk_FrameExtra2.Enabled = false;
                chk_FrameExtra3.Enabled = false;
                chk_FrameExtra4.Enabled = false;
                chk_FrameSubMode.Enabled = false;
                chk_FrameStyle.Enabled = false;
                return;
            }

            // Index 1 gives the frame without extras, and every other index, -1 included, gives it
            // with extras. For example, index 1 disables txt_FrameExtra1 through txt_FrameExtra4
            // and index 2 enables them.
            var withExtras = cb_Frame.SelectedIndex != 1;

            txt_FrameValue1.Enabled = true;
            txt_FrameValue2.Enabled = true;
            txt_FrameExtra1.Enabled = withExtras;
            txt_FrameExtra2.Enabled = withExtras;
            txt_FrameExtra3.Enabled = withExtras;
            txt_FrameExtra4.Enabled = withExtras;
            cb_FrameSubMode.Enabled = true;
            cb_FrameStyle.Enabled = true;
            chk_FrameValue1.Enabled = true;
            chk_FrameValue2.Enabled = true;
            chk_FrameExtra1.Enabled = withExtras;
            chk_FrameExtra2.Enabled = withExtras;
            chk_FrameExtra3.Enabled = withExtras;
            chk_FrameExtra4.Enabled = withExtras;
            chk_FrameSubMode.Enabled = true;
            chk_FrameStyle.Enabled = true;
            // The sub fields are deliberately left out above and set here from cb_FrameSubMode.
            // Because this call comes after the early return, it only runs when the frame is on,
            // so it cannot switch sub fields back on while index 0 is selected.
            UpdateSubModeControls(sender, e);
        }

        /// <summary>
        /// Change handler for cb_AltFrame. It follows the same rules as UpdateFrameControls for the
        /// Alt controls: index 0 disables everything and returns, index 1 leaves the extras off,
        /// and any other index turns the extras on. It then calls UpdateSubTypeControls, which is
        /// the Alt counterpart of UpdateSubModeControls.
        /// </summary>
        private void UpdateAltFrameControls(object sender, EventArgs e)
        {
            if (cb_AltFrame.SelectedIndex == 0)
            {
                txt_AltFrameValue1.Enabled = false;
                txt_AltFrameValue2.Enabled = false;
                txt_AltFrameSub1.Enabled = false;
                txt_AltFrameSub2.Enabled = false;
                txt_AltFrameSub3.Enabled = false;
                txt_AltFrameSub4.Enabled = false;
                txt_AltFrameExtra1.Enabled = false;
                txt_AltFrameExtra2.Enabled = false;
                txt_AltFrameExtra3.Enabled = false;
                txt_AltFrameExtra4.Enabled = false;
                cb_AltFrameSubMode.Enabled = false;
                cb_AltFrameStyle.Enabled = false;
                chk_AltFrameValue1.Enabled = false;
                chk_AltFrameValue2.Enabled = false;
                chk_AltFrameSub1.Enabled = false;
                chk_AltFrameSub2.Enabled = false;
                chk_AltFrameSub3.Enabled = false;
                chk_AltFrameSub4.Enabled = false;
                chk_AltFrameExtra1.Enabled = false;
                chk_AltFrameExtra2.Enabled = false;
                chk_AltFrameExtra3.Enabled = false;
                chk_AltFrameExtra4.Enabled = false;
                chk_AltFrameSubMode.Enabled = false;
                chk_AltFrameStyle.Enabled = false;
                return;
            }

            var withExtras = cb_AltFrame.SelectedIndex != 1;

            txt_AltFrameValue1.Enabled = true;
            txt_AltFrameValue2.Enabled = true;
            txt_AltFrameExtra1.Enabled = withExtras;
            txt_AltFrameExtra2.Enabled = withExtras;
            txt_AltFrameExtra3.Enabled = withExtras;
            txt_AltFrameExtra4.Enabled = withExtras;
            cb_AltFrameSubMode.Enabled = true;
            cb_AltFrameStyle.Enabled = true;
            chk_AltFrameValue1.Enabled = true;
            chk_AltFrameValue2.Enabled = true;
            chk_AltFrameExtra1.Enabled = withExtras;
            chk_AltFrameExtra2.Enabled = withExtras;
            chk_AltFrameExtra3.Enabled = withExtras;
            chk_AltFrameExtra4.Enabled = withExtras;
            chk_AltFrameSubMode.Enabled = true;
            chk_AltFrameStyle.Enabled = true;
            UpdateSubTypeControls(sender, e);
        }

        /// <summary>
        /// Sets how many of the four frame sub fields and their checkboxes are on, from
        /// cb_FrameSubMode. Index 0 gives the first field, index 1 the first two, and index 2 all
        /// four. Any other index, -1 included, leaves the current states unchanged. It reads only
        /// cb_FrameSubMode, so the frame-off state depends on UpdateFrameControls skipping this
        /// call at frame index 0.
        /// </summary>
        private void UpdateSubModeControls(object sender, EventArgs e)
        {
            if (cb_FrameSubMode.SelectedIndex == 0)
            {
                txt_FrameSub1.Enabled = true;
                txt_FrameSub2.Enabled = false;
                txt_FrameSub3.Enabled = false;
                txt_FrameSub4.Enabled = false;
                chk_FrameSub1.Enabled = true;
                chk_FrameSub2.Enabled = false;
                chk_FrameSub3.Enabled = false;
                chk_FrameSub4.Enabled = false;
            }
            else if (cb_FrameSubMode.SelectedIndex == 1)
            {
                txt_FrameSub1.Enabled = true;
                txt_FrameSub2.Enabled = true;
                txt_FrameSub3.Enabled = false;
                txt_FrameSub4.Enabled = false;
                chk_FrameSub1.Enabled = true;
                chk_FrameSub2.Enabled = true;
                chk_FrameSub3.Enabled = false;
                chk_FrameSub4.Enabled = false;
            }
            else if (cb_FrameSubMode.SelectedIndex == 2)
            {
                txt_FrameSub1.Enabled = true;
                txt_FrameSub2.Enabled = true;
                txt_FrameSub3.Enabled = true;
                txt_FrameSub4.Enabled = true;
                chk_FrameSub1.Enabled = true;
                chk_FrameSub2.Enabled = true;
                chk_FrameSub3.Enabled = true;
                chk_FrameSub4.Enabled = true;
            }
        }

        /// <summary>
        /// The counterpart of UpdateSubModeControls for the Alt sub fields, driven by
        /// cb_AltFrameSubMode. Index 0 gives one field, index 1 two, and index 2 four. Other
        /// indices leave the fields unchanged.
        /// </summary>
        private void UpdateSubTypeControls(object sender, EventArgs e)
        {
            if (cb_AltFrameSubMode.SelectedIndex == 0)
            {
                txt_AltFrameSub1.Enabled = true;
                txt_AltFrameSub2.Enabled = false;
                txt_AltFrameSub3.Enabled = false;
                txt_AltFrameSub4.Enabled = false;
                chk_AltFrameSub1.Enabled = true;
                chk_AltFrameSub2.Enabled = false;
                chk_AltFrameSub3.Enabled = false;
                chk_AltFrameSub4.Enabled = false;
            }
            else if (cb_AltFrameSubMode.SelectedIndex == 1)
            {
                txt_AltFrameSub1.Enabled = true;
                txt_AltFrameSub2.Enabled = true;
                txt_AltFrameSub3.Enabled = false;
                txt_AltFrameSub4.Enabled = false;
                chk_AltFrameSub1.Enabled = true;
                chk_AltFrameSub2.Enabled = true;
                chk_AltFrameSub3.Enabled = false;
                chk_AltFrameSub4.Enabled = false;
            }
            else if (cb_AltFrameSubMode.SelectedIndex == 2)
            {
                txt_AltFrameSub1.Enabled = true;
                txt_AltFrameSub2.Enabled = true;
                txt_AltFrameSub3.Enabled = true;
                txt_AltFrameSub4.Enabled = true;
                chk_AltFrameSub1.Enabled = true;
                chk_AltFrameSub2.Enabled = true;
                chk_AltFrameSub3.Enabled = true;
                chk_AltFrameSub4.Enabled = true;
            }
        }

        /// <summary>
        /// Gathers candidate folders and fills both filter combo boxes with the file names
        /// collected from them, then applies the default selection. It runs from the constructor
        /// before privoRix exists and does not use privoRix.
        /// </summary>
        private void LoadModelOptions()
        {
            var categories = new List<string>();
            var content = string.Empty;
            var content2 = string.Empty;
            var content3 = string.Empty;

            // Each advanced option is read into its own string through a ref argument. Each string
            // starts empty, so an option that is not set leaves its string empty.
            TeklaStructuresSettings.GetAdvancedOption(EmbeddedStrings.LookupString(14873), ref content);
            TeklaStructuresSettings.GetAdvancedOption(EmbeddedStrings.LookupString(14870), ref content2);
            TeklaStructuresSettings.GetAdvancedOption(EmbeddedStrings.LookupString(14862), ref content3);

            // A Model object is created to read the current model path. The model folder plus a
            // looked-up suffix is put first in the candidate list, ahead of the advanced-option
            // entries.
            var models = new Model();
            categories.Add(models.GetInfo().ModelPath + EmbeddedStrings.LookupString(14963));

            // Each option value is split on ';' into separate entries. Splitting an empty string
            // gives one empty entry, so an unset option still adds one item to the list.
            categories.AddRange(content.Split(';'));
            categories.AddRange(content2.Split(';'));
            categories.AddRange(content3.Split(';'));

            // Both combos are cleared before filling, so running this again does not duplicate
            // entries.
            StackingFilterPart.Items.Clear();
            StackingFilterRebar.Items.Clear();
            // CollectDistinctFileNames is called separately for each combo, so each combo gets its
            // own array built from the same categories and model.
            StackingFilterPart.Items.AddRange(CollectDistinctFileNames(categories, models).ToArray());
            StackingFilterRebar.Items.AddRange(CollectDistinctFileNames(categories, models).ToArray());

            // The default selection is applied only after both item lists are filled, so the
            // default name can match an entry just added.
            ResetSelections();
        }

        /// <summary>
        /// Selects the looked-up default name in both filter combos. Any exception from either
        /// assignment is discarded, so the constructor keeps going. If the first assignment throws,
        /// the second is skipped and the rebar combo keeps its previous selection.
        /// </summary>
        private void ResetSelections()
        {
            try
            {
                StackingFilterPart.SelectedItem = EmbeddedStrings.LookupString(15315);
                StackingFilterRebar.SelectedItem = EmbeddedStrings.LookupString(15315);
            }

            catch
            {
            }
        }
    }
}
