/*
 * Windows Forms dialog for a Tekla Structures plug-in that dimensions slabs and grids in a
 * drawing. The constructor connects to the model and ends the process if there is no connection.
 * While connected, it localizes the form, fills the setting-file combo boxes and the neighbour
 * filter list, and sets default control values. ReadSettingsFromForm copies the controls into the
 * public fields, and RunCalculation starts the background worker. The mark helpers keep the chosen
 * mark attributes twice: as separator-joined text in a text box and as readable entries in a list
 * box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Dialog.UIControls;

using Model = Tekla.Structures.Model.Model;
using View = Tekla.Structures.Drawing.View;
using Line = Tekla.Structures.Geometry3d.Line;

namespace CS_Slab_dimensioning_DR060
{
	////------------------------------------------------------------------------------------------------------------------
	/// <summary>
	///  Main UI of the plug-in
	/// </summary>
	////------------------------------------------------------------------------------------------------------------------
	public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
	{
        ////Model connection and event
        private Tekla.Structures.Model.Events modelEvents;
        //---- Source
        private const string SourceFileName = "CS_Slab_dimensioning_(DR060).cs";

        /// <summary>
        /// Model folder path, set by LoadNeighbours and used by GetSettingNames to scan one of the
        /// model's subfolders.
        /// </summary>
        private string modelPath;
        /// <summary>
        /// Directories taken from three advanced options, split on ';' and deduplicated in place by
        /// GetSettingNames.
        /// </summary>
        private List<string> advancedOptionPaths;
        /// <summary>
        /// Neighbour filter name; it falls back to the default entry, string 72564, whenever the
        /// neighbour box is empty.
        /// </summary>
        private string objectFilter;

		//Localization
		private pelnovel.PrivoRix localization;

        //Prefix/Suffix for slab mark
        public bool createPrefix;
        /// <summary>
        /// Selected index of prefixLengthBox, copied as is by ReadSettingsFromForm.
        /// </summary>
        public int prefixLengthPos;
        public int prefixNumPos;
        public string prefixStandard;
        public bool createSuffix;

        //General
        public string[] separator;
        /// <summary>
        /// Reassigned by LoadNeighbours, so after construction it holds the instance created there.
        /// </summary>
        public Model model;
        public View view;
        private Tekla.Structures.Drawing.DrawingHandler drawingHandler;
        /// <summary>
        /// Reused for two different lists: first the files for the property boxes (resource 75110),
        /// then the files for suffixCombo (resource 75130).
        /// </summary>
        public List<string> settingFileList;

        ////local holders
        private List<Line> horizontalGridLines;
        private List<Line> verticalGridLines;
        private List<Line> allGridLines;
        private List<DimensionGroup> dimensions;
        private List<DimensionGroup> groupedDimensions;
        private List<NeighbourItem> longNeighbours;
        private List<NeighbourItem> tranNeighbours;

        //slabs
        public bool partDimension;
        public bool partLongitudnial;
        public string partLongProperty;
        public int partLongLocation;
        public int partLongGroupNum;
        public string partLongGroupProperty;
        public int partLongGroupLocation;
        public bool partLongEliminateIdent;
        public int partLongConsiderPlays;
        public double partLongConsiderValue;
        public int partLongAlign;
        public double partLongAlignValue;
        public bool partTransversal;
        public string partTranProperty;
        public int partTranLocation;
        public int partTranGroupNum;
        public string partTranGroupProperty;
        public int partTranGroupLocation;
        public bool partTranEliminateIdent;
        public double partTranEliminValue;
        public int partTranConsiderPlays;
        public double partTranConsiderValue;
        public int partTranAlign;
        public double partTranAlignValue;
        //grids
        public bool gridDimension;
        public bool gridLongitudnial;
        public string gridLongProperty;
        public int gridLongLocation;
        public bool gridTransversal;
        public string gridTranProperty;
        public int gridTranLocation;
        public bool gridCombine;
        public double gridMaxDistance;
        private double lastGridDistance;

        public Tekla.Structures.Model.Events TSEvents
        {
            get { return modelEvents; }
            protected set { modelEvents = value; }
        }

        /// <summary>
        /// Same value as the default shown in bottomTextBox and middleTextBox.
        /// </summary>
        private double defaultAlignValue = 1000;

		////------------------------------------------------------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		////------------------------------------------------------------------------------------------------------------------
        public MainDialog()
        {   
			////Do the initialization of the plug-in.
			InitializeComponent();
			// The designer controls must exist before the code below sets their items and indexes.
			InitializeForm();

            //Set the main UIs initial position.
            new pelnovel.UIPosition(this);

            //Display version
            this.versionLabel.Text = pelnovel.Constants.GetProtectedVersion();

            //Initialize the plugin
			model = new Tekla.Structures.Model.Model();
			// Without a model connection nothing is initialized, and the else branch ends the
			// process.
			if (model.GetConnectionStatus())
			{
                //Close dialog delegate
                closeDialogDelegate = CloseMyDialog;
                //Model events
                TSEvents = new Tekla.Structures.Model.Events();
                // Tekla's exit event is routed to InvokeCloseDialog, so the dialog closes when
                // Tekla Structures exits.
                TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(InvokeCloseDialog);
                // Register must be called after the handler is attached, or the event is not
                // delivered.
                TSEvents.Register();

                //Localization
                localization = new pelnovel.PrivoRix(StringResources.GetString(75251));
                localization.Localize(this);
                //Initialize the tool tip
				pelnovel.UIHelp help = new pelnovel.UIHelp(this, this.helpProvider, this.saveLoad, StringResources.GetString(75216));
                
                // Must run after localization, because FillPartTypeList needs the localization
                // object to translate the part attribute names.
                LoadSettingLists();
			}
			else
			{
				MessageBox.Show(StringResources.GetString(75050), StringResources.GetString(75025), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Ends the whole process with code -1, so the assignment below is reached only
				// when a connection exists.
				Environment.Exit(-1);
			}
            // Assigned after LoadSettingLists, which never uses it; the mark text helpers split
            // and join on this array, so they must not run before this point.
            separator = new string[] { StringResources.GetString(71930) };
		}

        /// <summary>
        /// Invoke runs Close on the thread that owns the form, whichever thread calls this method;
        /// the form's handle must already exist.
        /// </summary>
        public void CloseMyDialog()
        {
            this.Invoke(new MethodInvoker(this.Close));
        }

        ////------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize the UI controls.
        /// </summary>
        ////------------------------------------------------------------------------------------------------------------------
        private void LoadSettingLists()
        {
            // Overwritten at once by the directory list from the environment.
            List<string> customPropertiesPaths = new List<string>();
            customPropertiesPaths = EnvironmentFiles.GetStandardPropertyFileDirectories();

            // Files with the extension in resource 75110, taken from every standard property
            // directory.
            settingFileList = EnvironmentFiles.GetMultiDirectoryFileList(customPropertiesPaths, StringResources.GetString(75110));

            // Each property box gets the default entry (resource 72564) first, so index 0 always
            // means the default setting.
            partLongPropertyBox.Items.Clear();
            partLongPropertyBox.Items.Add(StringResources.GetString(72564));
            partTranPropertyBox.Items.Clear();
            partTranPropertyBox.Items.Add(StringResources.GetString(72564));
            gridLongPropertyBox.Items.Clear();
            gridLongPropertyBox.Items.Add(StringResources.GetString(72564));
            gridTranPropertyBox.Items.Clear();
            gridTranPropertyBox.Items.Add(StringResources.GetString(72564));
            partLongGroupPropBox.Items.Clear();
            partLongGroupPropBox.Items.Add(StringResources.GetString(72564));
            partTranGroupPropBox.Items.Clear();
            partTranGroupPropBox.Items.Add(StringResources.GetString(72564));

            foreach (string fileName in settingFileList)
            {
                // Skips a file with the same name as the default entry, so the default appears
                // only once in each box.
                if (fileName != StringResources.GetString(72564))
                {
                    partLongPropertyBox.Items.Add(fileName);
                    partTranPropertyBox.Items.Add(fileName);
                    gridLongPropertyBox.Items.Add(fileName);
                    gridTranPropertyBox.Items.Add(fileName);
                    partLongGroupPropBox.Items.Add(fileName);
                    partTranGroupPropBox.Items.Add(fileName);
                }
            }
            // Index 0 is the default entry added above, so this index exists even when no setting
            // files are found.
            partLongPropertyBox.SelectedIndex = 0;
            partTranPropertyBox.SelectedIndex = 0;
            gridLongPropertyBox.SelectedIndex = 0;
            gridTranPropertyBox.SelectedIndex = 0;
            partLongGroupPropBox.SelectedIndex = 0;
            partTranGroupPropBox.SelectedIndex = 0;

            // These indexes assume the designer already filled these combo boxes with enough
            // items; an index past the end throws.
            partDimensionCheck.SelectedIndex = 1;
            gridPlaysBox.SelectedIndex = 1;
            partTranCheck.SelectedIndex = 0;
            partLongLocationBox.SelectedIndex = 0;
            partTranLocationBox.SelectedIndex = 0;
            partLongEliminateCheck.SelectedIndex = 0;
            lowerCombo.SelectedIndex = 0;
            partLongPlaysBox.SelectedIndex = 0;

            // 40, 1000 and 2000 match the fallback values ReadSettingsFromForm uses when these
            // boxes do not parse as numbers.
            this.partLongConsiderValueBox.Text = 40.ToString();

            partTranPlaysBox.SelectedIndex = 0;

            this.partTranConsiderValueBox.Text = 40.ToString();

            bottomCombo.SelectedIndex = 0;

            this.bottomTextBox.Text = 1000.0.ToString();

            middleCombo.SelectedIndex = 0;

            this.middleTextBox.Text = 1000.0.ToString();

            gridDimensionCheck.SelectedIndex = 0;
            gridLongCheck.SelectedIndex = 0;
            gridTranCheck.SelectedIndex = 0;
            gridLongLocationBox.SelectedIndex = 0;
            gridTranLocationBox.SelectedIndex = 0;
            gridCombineCheck.SelectedIndex = 0;

            this.gridMaxDistanceBox.Text = 2000.0.ToString();

            // Also replaces model and fills advancedOptionPaths and modelPath.
            LoadNeighbours();

            // The list is reloaded with the extension in resource 75130; these names feed
            // suffixCombo only.
            settingFileList = EnvironmentFiles.GetMultiDirectoryFileList(customPropertiesPaths, StringResources.GetString(75130));

            // Both lists get every part attribute type, so the available and destination lists
            // start with the same items.
            FillPartTypeList(markAvailableList, 1);
            FillPartTypeList(markDestList, 2);
            // The extra mark controls start hidden; RemoveMarkText hides group 1 again when a
            // Length or Size entry is removed.
            SetGroupVisible(1, false);
            SetGroupVisible(2, false);
            SetGroupVisible(3, false);

            this.suffixCombo.Items.Clear();
            foreach (string name in settingFileList)
            {
                this.suffixCombo.Items.Add(name);
            }

            // With no files the combo box stays unselected and its text is cleared, so
            // ReadSettingsFromForm reads an empty prefixStandard.
            if (this.suffixCombo.Items.Count > 0)
                { this.suffixCombo.SelectedIndex = 0; }
            else
            {
                this.suffixCombo.Text = "";
            }

        }

        /// <summary>
        /// t chooses a control group: 1 is the mark type, size and transversal fields, 2 is the
        /// code, combo and longitudinal fields; any other value, such as 3, changes nothing.
        /// </summary>
        private void SetGroupVisible(int t, bool v)
        {
            if (t == 1)
            {
                markTypeLabel.Visible = v;
                markTypeBox.Visible = v;
                markSizeLabel.Visible = v;
                markSizeBox.Visible = v;
                markTranLabel.Visible = v;
                markTranBox.Visible = v;
            }
            else if (t == 2)
            {
                markCodeLabel.Visible = v;
                markCodeBox.Visible = v;
                markComboLabel.Visible = v;
                markCombo.Visible = v;
                markLongLabel.Visible = v;
                markLongBox.Visible = v;
            }
        }

        private void ActivateMainWindowAndClose(object sender, EventArgs eventArgs)
        {
            // Brings the Tekla Structures main window to the front before this dialog closes.
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
            this.Close();
        }

        private void StartRefreshTimer(object sender, EventArgs eventArgs)
        {
            // The work happens in loadTimer's tick handler, not in this method.
            loadTimer.Start();
        }

        private void RunCalculation(object sender, EventArgs e)
        {
            try
            {
                // Clicks made while a run is still in progress are ignored, because starting a
                // busy BackgroundWorker would throw.
                if (!backgroundWorker.IsBusy)
                {
                    // RunWorkerAsync returns at once, so the work continues on a worker thread
                    // after this method ends.
                    backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on every click, whether or not a run was started, and right after
                // RunWorkerAsync returns rather than when the worker finishes.
                model.CommitChanges();
            }
        }


        /// <summary>
        /// Fills neighbourBox from setting files found in the advanced-option directories and the
        /// model folder; when there is no connection, only model and advancedOptionPaths are reset.
        /// </summary>
        private void LoadNeighbours()
        {
            model = new Tekla.Structures.Model.Model();

            // Recreated on each call, so repeated loads do not accumulate paths.
            advancedOptionPaths = new List<string>();
            bool status = model.GetConnectionStatus();

            if (status)
            {
                modelPath = model.GetInfo().ModelPath;

                string logUsersgroup = String.Empty;
                string logUserName = String.Empty;
                string logUserEmail = String.Empty;
                // Each advanced option may hold several directories separated by ';'; an empty
                // option becomes one empty entry after the split.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringResources.GetString(75132), ref logUsersgroup);
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringResources.GetString(75083), ref logUserName);
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringResources.GetString(72425), ref logUserEmail);
                advancedOptionPaths.Clear();
                advancedOptionPaths.AddRange(logUsersgroup.Split(';'));
                advancedOptionPaths.AddRange(logUserName.Split(';'));
                advancedOptionPaths.AddRange(logUserEmail.Split(';'));
                // The default entry is both the first item and the initial text, so the filter
                // starts at the default.
                objectFilter = StringResources.GetString(72564);

                this.neighbourBox.Items.Clear();
                this.neighbourBox.Items.Add(StringResources.GetString(72564));

                List<string> settingNames = GetSettingNames(advancedOptionPaths);
                // Removes one copy of the default name, if present, because it was already added
                // as the first item.
                settingNames.Remove(StringResources.GetString(72564));
                this.neighbourBox.Items.AddRange(settingNames.ToArray());
                this.neighbourBox.Text = objectFilter;
            }
        }

        /// <summary>
        /// Sorts and deduplicates the caller's list in place, then collects the file names (without
        /// extension) that match resource 75075 in each directory and the model subfolder, and
        /// returns them sorted and unique.
        /// </summary>
        private List<string> GetSettingNames(List<string> sourceString)
        {
            List<string> returnString = new List<string>();
            // Sorting puts equal paths next to each other, so the neighbour comparison below finds
            // every duplicate.
            sourceString.Sort();

            int next = 0;
            for (int i = 0; i < sourceString.Count; i++)
            {
                // At the last index, next wraps to 0, and the check i != next stops a one-item
                // list from matching itself.
                next = i + 1;
                if (next == sourceString.Count)
                    next = 0;

                // Example: x, x, y removes index 0, steps i back to -1 and rechecks from 0,
                // leaving x, y.
                if (sourceString[i] == sourceString[next] && i != next)
                {
                    sourceString.RemoveAt(i);
                    i--;
                }
            }

            // A directory that cannot be listed, including an empty entry from the split, throws;
            // the empty catch skips it and goes on to the next.
            foreach (string directory in sourceString)
            {
                try
                {
                    foreach (string file in Directory.GetFiles(directory))
                    {
                        // The extension is upper-cased before it is compared with resource 75075,
                        // so that string alone decides which files count.
                        if (Path.GetExtension(file).ToUpper() == StringResources.GetString(75075))
                            returnString.Add(Path.GetFileNameWithoutExtension(file));
                    }
                }
                catch
                {
                }
            }

            try
            {
                // The model's own subfolder (resource 72568) is searched as well; if the folder is
                // missing, the exception is swallowed.
                foreach (string file in Directory.GetFiles(modelPath + StringResources.GetString(72568)))
                {
                    if (Path.GetExtension(file).ToUpper() == StringResources.GetString(75075))
                        returnString.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            catch
            {
            }

            // The same name can come from several directories, so the merged list is sorted and
            // deduplicated again with the same wrap-around pass.
            returnString.Sort();
            next = 0;
            for (int i = 0; i < returnString.Count; i++)
            {
                next = i + 1;
                if (next == returnString.Count)
                    next = 0;

                if (returnString[i] == returnString[next] && i != next)
                {
                    returnString.RemoveAt(i);
                    i--;
                }
            }

            return returnString;
        }

        /// <summary>
        /// Copies every control into the public fields and replaces any text that does not parse
        /// with a fixed default, so the fields always hold usable values after this call.
        /// </summary>
        private void ReadSettingsFromForm()
        {
            // For the on/off combo boxes, index 0 maps to false and any other index to true.
            int dimSel = GetAttributeValue<int>(partDimensionCheck);
            partDimension = (dimSel == 0) ? false : true;
            int partLongjSel = GetAttributeValue<int>(gridPlaysBox);
            partLongitudnial = (partLongjSel == 0) ? false : true;
            partLongProperty = GetAttributeValue<string>(partLongPropertyBox);
            partLongLocation = GetAttributeValue<int>(partLongLocationBox);

            // The group count is 0 when the direction is off or the entry is below 1; otherwise it
            // is capped at 999, so 1500 gives 999 and 25 stays 25.
            if (!(partLongitudnial) || GetAttributeValue<int>(partLongGroupNumBox) < 1)
            {
                partLongGroupNum = 0;
            }
            else
            {
                partLongGroupNum = (GetAttributeValue<int>(partLongGroupNumBox) > 999) ? 999 : GetAttributeValue<int>(partLongGroupNumBox);
            }
            partLongGroupProperty = GetAttributeValue<string>(partLongGroupPropBox);
            partLongGroupLocation = GetAttributeValue<int>(partLongGroupLocBox);

            int eliSel = GetAttributeValue<int>(partLongEliminateCheck);
            partLongEliminateIdent = (eliSel == 0) ? false : true;
            int jLocaSel = GetAttributeValue<int>(partLongPlaysBox);
            partLongConsiderPlays = jLocaSel;

            double jLocaValueSel = 0.0;
            // TryParse uses the current culture, so the decimal separator must match the user's
            // regional settings; text that does not parse gives 40.
            if (double.TryParse(GetAttributeValue<string>(partLongConsiderValueBox), out jLocaValueSel))
            {
                partLongConsiderValue = jLocaValueSel;
            }
            else
            {
                partLongConsiderValue = 40.0;
            }
            // Alignment mode comes from bottomCombo for the longitudinal direction and from
            // middleCombo for the transversal one.
            int aliSel = GetAttributeValue<int>(bottomCombo);
            partLongAlign = aliSel;

            double aliValueSel = 0.0;
            if (double.TryParse(GetAttributeValue<string>(bottomTextBox), out aliValueSel))
            {
                partLongAlignValue = aliValueSel;
            }
            else
            {
                partLongAlignValue = 1000.0;
            }
            int partShortSel = GetAttributeValue<int>(partTranCheck);
            partTransversal = (partShortSel == 0) ? false : true;
            partTranProperty = GetAttributeValue<string>(partTranPropertyBox);
            partTranLocation = GetAttributeValue<int>(partTranLocationBox);

            // Same clamp as the longitudinal group: 0 when off or below 1, at most 999.
            if (!(partTransversal) || GetAttributeValue<int>(partTranGroupNumBox) < 1)
            {
                partTranGroupNum = 0;
            }
            else
            {
                partTranGroupNum = (GetAttributeValue<int>(partTranGroupNumBox) > 999) ? 999 : GetAttributeValue<int>(partTranGroupNumBox);
            }
            partTranGroupProperty = GetAttributeValue<string>(partTranGroupPropBox);
            partTranGroupLocation = GetAttributeValue<int>(partTranGroupLocBox);

            int eliSel2 = GetAttributeValue<int>(lowerCombo);
            partTranEliminateIdent = (eliSel2 == 0) ? false : true;
            // The transversal elimination value falls back to 0.0, not to 40 like the consider
            // values.
            double eliValueSel = 0.0;
            if (double.TryParse(GetAttributeValue<string>(lowerTextBox), out eliValueSel))
            {
                partTranEliminValue = eliValueSel;
            }
            else
            {
                partTranEliminValue = 0.0;
            }
            int jLoca2Sel = GetAttributeValue<int>(partTranPlaysBox);
            partTranConsiderPlays = jLoca2Sel;

            double jLocaValue2Sel = 0.0;
            if (double.TryParse(GetAttributeValue<string>(partTranConsiderValueBox), out jLocaValue2Sel))
            {
                partTranConsiderValue = jLocaValue2Sel;
            }
            else
            {
                partTranConsiderValue = 40.0;
            }
            int aliSel2 = GetAttributeValue<int>(middleCombo);
            partTranAlign = aliSel2;

            double aliValue2Sel = 0.0;
            if (double.TryParse(GetAttributeValue<string>(middleTextBox), out aliValue2Sel))
            {
                partTranAlignValue = aliValue2Sel;
            }
            else
            {
                partTranAlignValue = 1000.0;
            }
            int gridSel = GetAttributeValue<int>(gridDimensionCheck);
            gridDimension = (gridSel == 0) ? false : true;
            int gridjSel = GetAttributeValue<int>(gridLongCheck);
            gridLongitudnial = (gridjSel == 0) ? false : true;
            gridLongProperty = GetAttributeValue<string>(gridLongPropertyBox);
            gridLongLocation = GetAttributeValue<int>(gridLongLocationBox);
            int gridShortSel = GetAttributeValue<int>(gridTranCheck);
            gridTransversal = (gridShortSel == 0) ? false : true;
            gridTranProperty = GetAttributeValue<string>(gridTranPropertyBox);
            gridTranLocation = GetAttributeValue<int>(gridTranLocationBox);
            int gridCSel = GetAttributeValue<int>(gridCombineCheck);
            gridCombine = (gridCSel == 0) ? false : true;

            // A maximum grid distance that does not parse falls back to 2000.0, the same value
            // shown by default.
            double comDInSel = 0.0;
            if (double.TryParse(GetAttributeValue<string>(gridMaxDistanceBox), out comDInSel))
            {
                gridMaxDistance = comDInSel;
            }
            else
            {
                gridMaxDistance = 2000.0;
            }

            //Fix empty property
            if (partLongProperty == "")
                partLongProperty = StringResources.GetString(72564);

            // An empty property name is replaced by the default entry, the same one placed first
            // in each property box.
            if (partTranProperty == "")
                partTranProperty = StringResources.GetString(72564);

            if (gridLongProperty == "")
                gridLongProperty = StringResources.GetString(72564);

            if (gridTranProperty == "")
                gridTranProperty = StringResources.GetString(72564);

            // The neighbour box's free text is used as entered; only empty text falls back to the
            // default.
            objectFilter = GetAttributeValue<string>(neighbourBox);
            if (objectFilter == String.Empty)
                objectFilter = StringResources.GetString(72564);

            // Reversed compared with the on/off boxes above: index 0 means create the prefix.
            this.createPrefix = GetAttributeValue<int>(createPrefixCheck) == 0 ? true : false;
            this.prefixLengthPos = GetAttributeValue<int>(prefixLengthBox);
            this.prefixNumPos = GetAttributeValue<int>(prefixNumberBox);
            this.prefixStandard = GetAttributeValue<string>(suffixCombo);
            // Also reversed: index 0 of markLengthBox sets createSuffix to true.
            this.createSuffix = GetAttributeValue<int>(markLengthBox) == 0 ? true : false;
        }

        /// <summary>
        /// Fills the list with the localized name of every AttributePartTypes value, in the enum's
        /// value order; the index argument is not used here.
        /// </summary>
        private void FillPartTypeList(ListBox lsbList, int index)
        {
            lsbList.Items.Clear();
            foreach (pelnovel.Drawings.DrawingPartMark.AttributePartTypes ele in Enum.GetValues(typeof(pelnovel.Drawings.DrawingPartMark.AttributePartTypes)))
            {
                string popAttrCode = pelnovel.Drawings.GetPartTranslationValue(ele);

                lsbList.Items.Add(localization.GetText(popAttrCode));
            }
        }

        /// <summary>
        /// Rebuilds the list box from the stored mark text: a plain number is shown as its
        /// attribute name, and a dotted entry is shown as free text or as the Length or Size name.
        /// </summary>
        private void LoadMarksFromText(ListBox lsbList, TextBox txbSeparatorList, int index)
        {
            string txbSeparList = "";

            lsbList.Items.Clear();

            // Empty text is first restored from the stored value for this index, so the list can
            // be rebuilt after the box was cleared.
            if (txbSeparatorList.Text == null || txbSeparatorList.Text == "")
            {
                ApplyStoredText(txbSeparatorList, index);
            }

            if (txbSeparatorList.Text != null && txbSeparatorList.Text != "")
            {
                // RemoveEmptyEntries drops empty pieces, so doubled separators add no blank items.
                string[] seperateString = txbSeparatorList.Text.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < seperateString.Length; i++)
                {
                    int result = 0;

                    if (int.TryParse(seperateString[i], out result))
                    {
                        // The NewLine code is shown as its raw translation key without
                        // localization; every other numeric code is localized.
                        if (result != pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.NewLine))
                        {
                            txbSeparList = localization.GetText(pelnovel.Drawings.GetPartTranslationValue((pelnovel.Drawings.DrawingPartMark.AttributePartTypes)result));
                        }
                        else
                        {
                            txbSeparList = pelnovel.Drawings.GetPartTranslationValue((pelnovel.Drawings.DrawingPartMark.AttributePartTypes)result);
                        }
                        lsbList.Items.Add(txbSeparList);
                    }
                    else
                    {
                        string[] dotString = seperateString[i].Split('.');

                        // The first three characters are dropped, so an entry such as 10.ABC shows
                        // ABC when 10 is neither the Length nor the Size code.
                        if (seperateString[i].Length > 3)
                        {
                            txbSeparList = seperateString[i].Substring(3);
                        }

                        // Only entries whose part before the first dot is an integer are added to
                        // the list; other text entries are skipped.
                        if (int.TryParse(dotString[0], out result))
                        {
                            // Length and Size entries show their localized attribute name in place
                            // of the stored suffix text.
                            if (result == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) ||
                                result == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size))
                            {
                                txbSeparList = pelnovel.Drawings.GetPartTranslationValue((pelnovel.Drawings.DrawingPartMark.AttributePartTypes)result);
                                txbSeparList = localization.GetText(txbSeparList);
                            }

                            lsbList.Items.Add(txbSeparList);
                        }
                    }
                }
            }
        }

        private void MoveMarkUp(object sender, EventArgs e)
        {
            int lsbPartCont = markAvailableList.Items.Count;
            if (lsbPartCont > 0)
            {
                if (markAvailableList.SelectedItems.Count > 0)
                {
                    // Adds the attribute picked in the available list to markList and
                    // markTextTran, using group 1.
                    AddListItem(markList, markTextTran, markAvailableList.SelectedIndex, 1);
                }
            }
        }

        private void RemoveMark(object sender, EventArgs e)
        {
            int lsbListCont = markList.Items.Count;

            if (lsbListCont != 0)
            {
                if (markList.SelectedItems.Count > 0)
                {
                    // The text is removed first, while SelectedIndex still points at the chosen
                    // item; RemoveAt below changes the selection.
                    RemoveMarkText(markTextTran, markList.SelectedIndex, 1);

                    markList.Items.RemoveAt(markList.SelectedIndex);
                }
            }
        }

        private void MoveMarkDown(object sender, EventArgs e)
        {
            int lsbListCont = markList.Items.Count;

            if (lsbListCont > 0)
            {
                if (markList.SelectedItems.Count > 0)
                {
                    MoveItemUp(markList, markTextTran, 1);
                }
            }
        }

        private void DuplicateMark(object sender, EventArgs e)
        {
            int lsbListCont = markList.Items.Count;

            if (lsbListCont > 0)
            {
                if (markList.SelectedItems.Count > 0)
                {
                    MoveItemDown(markList, markTextTran, 1);
                }
            }
        }

        /// <summary>
        /// Appends one entry to the mark text and saves it, returning false without any change when
        /// the result would be longer than 79 characters.
        /// </summary>
        private bool AppendMarkText(TextBox txbPartAttributeChoose, string add, int index)
        {
            bool status = false;

            // An empty box is restored from the stored text first, so the new entry is added after
            // the existing entries.
            if (txbPartAttributeChoose.Text == null || txbPartAttributeChoose.Text == "")
            {
                ApplyStoredText(txbPartAttributeChoose, index);
            }

            // The separator length is counted as well: with 70 characters, a 1-character separator
            // and a 9-character entry, the total is 80, so the entry is rejected.
            if (txbPartAttributeChoose.Text.Length + separator[0].Length + add.Length > 79)
            {
                MessageBox.Show(localization.GetText(StringResources.GetString(75096)));
                return status;
            }

            // The separator is left out when the text is still empty after restoring, so the text
            // never starts with a separator.
            if (txbPartAttributeChoose.Text != "")
            {
                txbPartAttributeChoose.Text = txbPartAttributeChoose.Text + separator[0] + add;
            }
            else
            {
                txbPartAttributeChoose.Text = add;
            }
            // The text is saved under the same index used to restore it, keeping the stored copy
            // in step with the box.
            SaveItemsText(txbPartAttributeChoose, index);

            return true;
        }

        /// <summary>
        /// index is the position of the entry to remove in the separated text; index2 picks both
        /// the stored text slot and the control group to hide.
        /// </summary>
        private void RemoveMarkText(TextBox txbPartAttributeChoose, int index, int index2)
        {
            if (txbPartAttributeChoose.Text == null || txbPartAttributeChoose.Text == "")
            {
                ApplyStoredText(txbPartAttributeChoose, index2);
            }

            // Does nothing if the text is still empty after restoring.
            if (txbPartAttributeChoose.Text != "")
            {
                string[] removeString = txbPartAttributeChoose.Text.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                string tempText = "";

                // Rebuilds the text from every entry except the one at index; an index out of
                // range removes nothing, but empty entries are still dropped.
                for (int i = 0; i < removeString.Length; i++)
                {
                    if (i != index)
                    {
                        if (tempText != "")
                        {
                            tempText = tempText + separator[0] + removeString[i];
                        }
                        else
                        {
                            tempText = removeString[i];
                        }
                    }
                    else
                    {
                        // The removed entry's code is the part before the first dot; removing a
                        // Length or Size entry hides the group index2 controls.
                        string[] tempString = removeString[index].Split('.');

                        int result = 0;

                        if (int.TryParse(tempString[0], out result))
                        {
                            if (result == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Length) ||
                                result == pelnovel.Drawings.GetPartCodeValue(pelnovel.Drawings.DrawingPartMark.AttributePartTypes.Size))
                            {
                                SetGroupVisible(index2, false);
                            }
                        }

                    }

                }

                // Example: with entries a, b, c and index 1, the new text is a, the separator and
                // c.
                txbPartAttributeChoose.Text = tempText;
                // Saved so that a later restore from the stored value returns the shortened text.
                SaveItemsText(txbPartAttributeChoose, index2);
            }
        }
	}
}
