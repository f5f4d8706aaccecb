/*
 * Translates the visible texts of a Windows Forms interface into the language that Tekla
 * Structures reports in its XS_LANGUAGE setting. At construction PrivoRix resolves three string
 * files under the shop or project folders, parses each into a LocalizationTable, and registers one
 * handler per control type. Localize walks a control tree (form menus, child controls, context
 * menus, then the control itself), and Invoke finds the handler for each object's nearest
 * registered type. The handlers in ControlLocalizers rewrite properties and item lists through
 * GetLocalizedString, which changes only texts starting with the albl_ prefix. GetText looks a
 * text up in the three tables in a fixed order and then asks Tekla's own localization.
 */
namespace pelnovel {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Tekla.Structures;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Model;

    /// <summary>
    /// Localizes the given Control, its sub-controls and all the descendants of those, recursively.
    /// </summary>
    public class PrivoRix {
        /// <summary>
        /// Handlers receive the PrivoRix instance as an argument so that the static handlers in
        /// ControlLocalizers can call back into GetLocalizedString and Localize.
        /// </summary>
        private delegate void LocalizeHandler(PrivoRix localization, object o);

        /// <summary>
        /// Marks a text as a localization key: GetLocalizedString translates only strings that
        /// start with this prefix, and GetText(text, textEnglish) treats a result that still has it
        /// as untranslated.
        /// </summary>
        private const string TEKLA_LOCALIZATION_FILE_PREFIX = @"albl_";
        private const string TEKLA_LOCALIZATION_FILE_INDEXED_WORDS = @"JalsaLia_strings.ail";
        /// <summary>
        /// File name looked for first in the shop application folder and then in the project
        /// applications folder.
        /// </summary>
        private const string TEKLA_DOT_NET_DIALOG_STRINGS_FILE = @"DotNetDialogStrings.ail";
        /// <summary>
        /// Joined to the prefix to form the file name of the custom table.
        /// </summary>
        private const string TEKLA_DOT_NET_DIALOG_NAME = @"DotAppsStrings";

        /// <summary>
        /// A dictionary that keys the control type and points to the action
        /// that shall localize the given control.
        /// </summary>
        private readonly Dictionary<Type, LocalizeHandler> _actionControl;

        /// <summary>
        /// The Tekla language in which to Localize
        /// </summary>
        private string _language;
        /// <summary>
        /// Shop path from XS_SHOP, extended to the applications subfolder named after the file
        /// argument; it is searched before _pathHome.
        /// </summary>
        private string _pathDefault;
        /// <summary>
        /// Table from the prefix-named file; GetText checks it third.
        /// </summary>
        private LocalizationTable _localizationCustom;
        /// <summary>
        /// Table from the file passed to the constructor; GetText checks it first.
        /// </summary>
        private LocalizationTable _localizationIndexedWords;
        /// <summary>
        /// Each FileInfo field stays null if InitializeLocalizationPath throws before setting it.
        /// </summary>
        private FileInfo _localizationIndexedWordsFile;
        private FileInfo _localizationLocalFileDefault;
        /// <summary>
        /// Table from DotNetDialogStrings.ail; GetText checks it second.
        /// </summary>
        private LocalizationTable _localizationTeklaDotNetDialogs;
        private FileInfo _localizationTeklaDotNetDialogsFile;
        /// <summary>
        /// Project path from XS_PROJECT, used as the fallback folder for all three files.
        /// </summary>
        private string _pathHome;

        /// <summary>
        /// The steps run in order: the language first, then the file paths, which the three tables
        /// read. Each step has its own catch, so a failure leaves an empty table or the "NONE"
        /// language rather than stopping construction.
        /// </summary>
        public PrivoRix(string file = "") {
            _pathHome = string.Empty;
            // Initialize Localization actions, the generic ones
            _actionControl = new Dictionary<Type, LocalizeHandler>();
            // Initialize TeklaLocalization dictionary
            try {  // identify language for localization
                // Settings are loaded before XS_LANGUAGE is read from them.
                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                _language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            }
            catch {
                // "NONE" makes GetLocalizedString return every text unchanged.
                _language = "NONE";
            }
            try {
                InitializeLocalizationPath(file);
            }
            catch {
            }
            try {
                // If path resolution failed, the FileInfo is null, the constructor throws on its
                // Exists check, and the catch falls back to an empty table.
                _localizationCustom = new LocalizationTable(_localizationLocalFileDefault);
            }
            catch {
                _localizationCustom = new LocalizationTable();
            }
            try {
                _localizationIndexedWords = new LocalizationTable(_localizationIndexedWordsFile);
            }
            catch {
                _localizationIndexedWords = new LocalizationTable();
            }
            try {
                _localizationTeklaDotNetDialogs = new LocalizationTable(_localizationTeklaDotNetDialogsFile);
            }
            catch {
                _localizationTeklaDotNetDialogs = new LocalizationTable();
            }
            try {
                InitializeActions();
            }
            catch {
            }
        }

        /// <summary>
        /// Used to get the Localize text translated into the set language.
        /// If the text is not available, the original is returned.
        /// </summary>
        public string GetText(string text) {
            // The while (true) with a break at every exit is a single pass; an empty text is
            // returned as given.
            var ret = text;
            while (true) {
                if (text == string.Empty) break;
                // Try, if it fails, then return the user entered text
                if (_localizationIndexedWords.ContainsKey(text) &&
                    _localizationIndexedWords[text].ContainsKey(_language)) {
                    // Lookups are exact: the outer key is the name read from a ":Name" line and
                    // the inner key is the current language code. Example: with _language "ENU", a
                    // match needs table[text]["ENU"].
                    ret = _localizationIndexedWords[text][_language];
                } else if (_localizationTeklaDotNetDialogs.ContainsKey(text) &&
                    _localizationTeklaDotNetDialogs[text].ContainsKey(_language)) {
                    ret = _localizationTeklaDotNetDialogs[text][_language];
                } else if (_localizationCustom.ContainsKey(text) &&
                    _localizationCustom[text].ContainsKey(_language)) {
                    ret = _localizationCustom[text][_language];
                } else {
                    // the text is not in the local databases, ask Tekla for it
                    try {
                        // Only when none of the three tables holds a translation is Tekla's
                        // LocalizeForm localization asked; if it throws, the text comes back
                        // unchanged.
                        ret = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(text);
                    }
                    catch {
                        ret = text;
                    }
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Used to get the Localize text translated into the set language.
        /// If the text is not available, as specified via English text parameter!
        /// </summary>
        public string GetText(string text, string textEnglish) {
            // Uses the same lookup chain as GetText(text), then replaces a result that still
            // carries the albl_ prefix.
            var ret = GetText(text);
            while (true) {
                // normally does not provide a valid answer
                if (ret.StartsWith(TEKLA_LOCALIZATION_FILE_PREFIX)) {
                    // Example: GetText("albl_Ok", "OK") returns "OK" whenever no source produced a
                    // text without the prefix.
                    ret = textEnglish;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Localizes the given control and its all the sub-controls and all the descendants of those
        /// recursively until no descendants are found.
        /// The control parameter may also be a Form!
        /// </summary>
        public void Localize(Control control) {
            // Controls in design mode are left alone, so the designer keeps showing the raw keys.
            if (!DesignMode(control)) {
                while (true) {
                    // Only a Form can own a classic main menu; each of its MenuItems is localized
                    // recursively before the child controls.
                    var flag = control is Form;
                    if (!flag) {
                        break;
                    }
                    var form = (Form)control;
                    flag = form.Menu != null;
                    if (!flag) {
                        break;
                    }
                    foreach (MenuItem menuItem in form.Menu.MenuItems) {
                        Localize(menuItem);
                    }
                    break;
                }
                // Children are handled before the control itself, so a whole subtree is finished
                // before its root's own texts change.
                foreach (Control control2 in control.Controls) {
                    Localize(control2);
                }
                if (control.ContextMenu != null)
                    Invoke(control.ContextMenu);
                // A ContextMenuStrip is a ToolStrip subclass, so Invoke reaches LocalizeToolStrip
                // through the base-type walk.
                if (control.ContextMenuStrip != null) {
                    Invoke(control.ContextMenuStrip);
                }
                // The control's own handler runs last, after its menus, children and context
                // menus.
                Invoke(control);
            }
        }

        /// <summary>
        /// Submenu items are localized depth first, and then the item's own Text.
        /// </summary>
        public void Localize(MenuItem menuItem) {
            foreach (MenuItem item in menuItem.MenuItems) {
                Localize(item);
            }
            Invoke(menuItem);
        }

        /// <summary>
        /// Reads the protected Component.DesignMode through reflection, because it is not reachable
        /// from outside the control. Returns false when the property is not found or the control is
        /// null.
        /// </summary>
        private bool DesignMode(Control controlEntity) {
            const BindingFlags flags = BindingFlags.Instance |
                                       BindingFlags.NonPublic;
            var propertyInfo = typeof(System.ComponentModel.Component).GetProperty("DesignMode", flags);
            // Example: a control at run time reports false, so Localize proceeds.
            var result = propertyInfo != null && controlEntity != null && (bool)propertyInfo.GetValue(controlEntity, null);
            return result;
        }

        /// <summary>
        /// A null text comes back null; handlers rely on this and skip the assignment, so
        /// non-string values are never written back.
        /// </summary>
        private string GetLocalizedString(string text) {
            var ret = text;
            while (true) {
                // Only localization keys are translated; a text such as "Cancel" is returned as it
                // is.
                if (text == null || !text.StartsWith(TEKLA_LOCALIZATION_FILE_PREFIX)) {
                    // only texts from the localization files are translated
                    break;
                }
                // The comparison ignores case, so "none" also disables translation.
                if (_language == null || StringComparer.OrdinalIgnoreCase.Equals(_language, "NONE")) {
                    // Language that shall be localized to is "NONE", hence return original text
                    break;
                }
                ret = GetText(text);
                break;
            }
            return ret;
        }

        /// <summary>
        /// Each call to InitializeAction assigns into the dictionary, so a type listed twice keeps
        /// the last handler. ContextMenu is registered with LocalizeToolStrip and then overwritten
        /// by the lambda below.
        /// </summary>
        private void InitializeActions() {
            Type[] teklaControls = {
                typeof (Button),
                typeof (CheckBox),
                typeof (Form),
                typeof (GroupBox),
                typeof (Label),
                typeof (MenuItem),
                typeof (BindableRadioButton),
                typeof (RadioButton),
                typeof (TextBox),
                typeof (TabPage)
            };

            // One PropertyLocalizer serves all these types; it rewrites the public Text property
            // of each object.
            InitializeAction(new ControlLocalizers.PropertyLocalizer(@"Text").ApplyTo, teklaControls);

            // ContextMenuStrip and ToolStripDropDown derive from ToolStrip and so match this entry
            // through Invoke's base-type walk.
            teklaControls = new[] {
                                      typeof (ToolStrip), // NOTE: this works for all kind of Menus added to a Form.
                                      typeof (MenuStrip),
                                      typeof (ContextMenu)
                                  };
            InitializeAction(ControlLocalizers.LocalizeToolStrip, teklaControls);
            // This registration replaces the ToolStrip handler for ContextMenu; it sends each item
            // through Localize(MenuItem), which also covers submenus.
            InitializeAction((localization, o) => {
                foreach (MenuItem menuItem in ((ContextMenu)o).MenuItems) {
                    localization.Localize(menuItem);
                }
            }, typeof (ContextMenu));

            // CheckedListBox, ComboBox and ListBox have their own entries; a ListControl that is
            // none of the types the handler tests is left unchanged.
            teklaControls = new[] {
                                      typeof (CheckedListBox),
                                      typeof (ComboBox),
                                      typeof (ListBox),
                                      typeof (ListControl),
                                      typeof (ListView),
                                      typeof (TreeView),
                                  };
            // The handler chooses by the object's actual type, so one delegate serves every type
            // in this list.
            InitializeAction(ControlLocalizers.LocalizeComboBoxAndListItems, teklaControls);

            teklaControls = new[] {
                                      typeof (DataGridView)
                                  };
            InitializeAction(ControlLocalizers.LocalizeDataGridView, teklaControls);

            teklaControls = new[] {
                                      typeof (ImageListComboBox)
                                  };
            InitializeAction(ControlLocalizers.LocalizeImageListComboBox, teklaControls);

            teklaControls = new[] {
                                      typeof (FlowLayoutPanel),
                                      typeof (TableLayoutPanel),
                                      typeof (HScrollBar),
                                      typeof (VScrollBar),
                                  };
            // A null handler still counts as a match in Invoke: the base-type search stops there
            // and the control's text is left unchanged.
            InitializeAction(null, teklaControls);
        }

        /// <summary>
        /// With file "pelnovel.ail", _pathDefault becomes &lt;XS_SHOP&gt;\applications\pelnovel. If
        /// that folder exists, each of the three files is taken from it when present and otherwise
        /// from &lt;XS_PROJECT&gt;\applications. If the folder is missing, all three come from the
        /// project folder.
        /// </summary>
        private void InitializeLocalizationPath(string file) {
            const string teklaModelPath = @"XS_PROJECT";
            const string teklaShopPath = @"XS_SHOP";
            const string localizationDirectory = @"applications";
            const string applicationRootDirectory = @"applications";
            // Misc.GetTeklaAdvancedOption fills the two path fields by reference; if either is
            // left null, Path.Combine throws and the constructor's catch leaves the remaining
            // FileInfo fields null.
            Misc.GetTeklaAdvancedOption(teklaModelPath, ref _pathHome);
            Misc.GetTeklaAdvancedOption(teklaShopPath, ref _pathDefault);
            // With the default empty file argument the last segment is empty, so the indexed-words
            // path names a folder; FileInfo.Exists is false for a folder and that table stays
            // empty.
            _pathDefault = Path.Combine(_pathDefault, localizationDirectory, Path.GetFileNameWithoutExtension(file));
            // Get the default path
            if (Directory.Exists(_pathDefault)) {
                // The shop copy takes precedence; the project copy is used only when the shop file
                // does not exist.
                _localizationIndexedWordsFile = new FileInfo(Path.Combine(_pathDefault, file));
                if (!_localizationIndexedWordsFile.Exists) {
                    _localizationIndexedWordsFile =
                        new FileInfo(Path.Combine(_pathHome, applicationRootDirectory, file));
                }
                _localizationTeklaDotNetDialogsFile =
                    new FileInfo(Path.Combine(_pathDefault, TEKLA_DOT_NET_DIALOG_STRINGS_FILE));
                if (!_localizationTeklaDotNetDialogsFile.Exists) {
                    _localizationTeklaDotNetDialogsFile =
                        new FileInfo(Path.Combine(_pathHome, applicationRootDirectory, TEKLA_DOT_NET_DIALOG_STRINGS_FILE));
                }
                _localizationLocalFileDefault =
                    new FileInfo(Path.Combine(_pathDefault, TEKLA_LOCALIZATION_FILE_PREFIX + TEKLA_DOT_NET_DIALOG_NAME));
                // Returning here keeps the shop copy of the custom file; otherwise the project
                // copy is used.
                if (_localizationLocalFileDefault.Exists) return;

                _localizationLocalFileDefault =
                    new FileInfo(Path.Combine(_pathHome, applicationRootDirectory,
                                              TEKLA_LOCALIZATION_FILE_PREFIX + TEKLA_DOT_NET_DIALOG_NAME));
                return;
            }
            // Get the files from the home folder
            _localizationIndexedWordsFile = new FileInfo(Path.Combine(_pathHome, applicationRootDirectory, file));
            // In this branch the project path is used without checking whether the files exist;
            // LocalizationTable checks that itself.
            _localizationTeklaDotNetDialogsFile =
                new FileInfo(Path.Combine(_pathHome, applicationRootDirectory, TEKLA_DOT_NET_DIALOG_STRINGS_FILE));
            _localizationLocalFileDefault =
                new FileInfo(Path.Combine(_pathHome, applicationRootDirectory,
                                          TEKLA_LOCALIZATION_FILE_PREFIX + TEKLA_DOT_NET_DIALOG_NAME));
        }

        /// <summary>
        /// Finds the handler for the most derived registered type. Example: a class derived from
        /// Form matches the Form entry and has its Text localized. A type whose chain has no entry
        /// below Object is left untouched.
        /// </summary>
        private void Invoke(object entity) {
            var type = entity.GetType();
            // The loop stops before System.Object, so Object itself is never looked up.
            while (type.BaseType != null) { // go back until root object type is reached
                if (_actionControl.TryGetValue(type, out var handler)) {
                    // A registered null handler ends the search without any action.
                    if (handler != null) {
                        handler(this, entity);
                    }
                    return;
                }
                // get the base type, on / new each cycle
                type = type.BaseType;
            }
        }

        /// <summary>
        /// A null type in the list is skipped.
        /// </summary>
        private void InitializeAction(LocalizeHandler handler, params Type[] subTypes) {
            foreach (var subType in subTypes) {
                if (subType != null)
                    _actionControl[subType] = handler;
            }
        }

        #region LocalizationActions

        /// <summary>
        /// Maps each name read from a string file to a dictionary from language code to translated
        /// text. A missing or unreadable file leaves the table empty.
        /// </summary>
        private class LocalizationTable : Dictionary<string, Dictionary<string, string>> {
            /// <summary>
            /// Captures everything after "= " on a line; ParseLanguages uses it for the translated
            /// text.
            /// </summary>
            private readonly Regex NameAssignmentRegex;

            /// <summary>
            /// Matches two word characters, a hyphen and two word characters; the first match on a
            /// ":Name" line becomes the outer key.
            /// </summary>
            private readonly Regex NameRegex;
            /// <summary>
            /// Captures the first token before "=" at the start of a line; ParseLanguages uses it
            /// as the language key. Example: for "  ENU = Save" it yields "ENU".
            /// </summary>
            private readonly Regex ValueRegex;
            private FileInfo _localizedStringFile;
            /// <summary>
            /// Static and created on first use, so all tables share one evaluator.
            /// </summary>
            private static MatchEvaluator _languageEvaluator;

            /// <summary>
            /// Chains to the parameterless constructor so the regexes exist before parsing. A file
            /// that does not exist gives an empty table.
            /// </summary>
            public LocalizationTable(FileInfo localizedStringFile) : this() {
                _localizedStringFile = localizedStringFile;
                if (!_localizedStringFile.Exists) return;
                // Fill localization dictionary from the file
                ParseIndexedWordsFile();
            }

            public LocalizationTable() {
                _localizedStringFile = null;
                ValueRegex = new Regex(@"(?<=^\s*)[^=\s]+(?=\s*=)");
                NameAssignmentRegex = new Regex(@"(?<=\= ).*");
                // Example: on a line containing "ab-cd :Name", GetName returns "ab-cd"; a line
                // with no such pattern gives the empty name.
                NameRegex = new Regex(@"\w{2}-\w{2}");
            }

            /// <summary>
            /// Runs each "=" followed by text through GetCorrectedLanguage; a match the switch does
            /// not recognize is put back as it was.
            /// </summary>
            private string CorrectLanguages(string text) {
                const string pattern = @"=(.+)";
                if (_languageEvaluator == null) _languageEvaluator = new MatchEvaluator(GetCorrectedLanguage);
                return Regex.Replace(text, pattern, _languageEvaluator);
            }

            /// <summary>
            /// Groups[0] is the whole match; with no match its Value is the empty string.
            /// </summary>
            private string GetName(string line) {
                return NameRegex.Match(line).Groups[0].Value;
            }

            /// <summary>
            /// Reads the list of languages from the file until Locale clause is reached.
            /// </summary>
            private void ParseLanguages(TextReader streamReader, ref Dictionary<string, string> dicString) {
                // The loop tests for "Locale" only after processing a line, so the Locale line is
                // parsed too when it contains "=". If the file ends first, ReadLine returns null,
                // Contains throws, and ParseIndexedWordsFile's catch ends the parse; names added
                // earlier stay.
                var line = string.Empty;
                while (!line.Contains(@"Locale")) { // read until indexed word is defined
                    line = streamReader.ReadLine(); // read current line
                    // Lines without "=" (blank lines, comments, headers) are skipped.
                    if (!line.Contains(@"=")) continue;
                    var teklaWord = string.Empty;
                    var localizedString = string.Empty;
                    try {
                        var language = ValueRegex.Match(line);
                        var text = NameAssignmentRegex.Match(line);
                        // For "ENU=Save" with no space after "=", the key is still found but
                        // NameAssignmentRegex does not match, so the stored text is empty.
                        teklaWord = language.Groups[0].Value.Replace(@"=", string.Empty);
                        localizedString = text.Groups[0].Value;
                    }
                    catch {
                        teklaWord = string.Empty;
                        localizedString = string.Empty;
                    }
                    // Only add rows where language is filled
                    if (teklaWord != string.Empty) {
                        // Add throws on a key repeated within one block, and only the regex step
                        // above is guarded, so such a repeat ends the whole parse.
                        dicString.Add(teklaWord, CorrectLanguages(localizedString));
                    }
                }
            }

            /// <summary>
            /// Parses the specified file for localized strings. Generates a
            /// dictionary of dictionaries containing the localized strings.
            /// </summary>
            private void ParseIndexedWordsFile() {
                // Any read or parse failure is swallowed; entries added before the failure remain
                // in the table.
                try {
                    // Create stream reader to read database from the file.
                    using (var fileReader = new StreamReader(_localizedStringFile.FullName)) {
                        ParseNames(fileReader);
                    }
                }
                catch { }
            }

            /// <summary>
            /// Scans for ":Name" lines; ParseLanguages then consumes that name's block, so the
            /// outer loop continues after its Locale line.
            /// </summary>
            private void ParseNames(StreamReader fileReader) {
                while (!fileReader.EndOfStream) // read as long as the end of the file
                {
                    var line = fileReader.ReadLine();
                    // Lines before the first ":Name" and between blocks are ignored.
                    if (line == null || !line.Contains(@":Name")) continue;
                    // Name tag was found in the line
                    var name = GetName(line);
                    // A fresh dictionary for each block, so a name that is skipped as a duplicate
                    // does not affect the stored one.
                    var dicString = new Dictionary<string, string>();
                    // Read the list of languages from the file until Locale clause is reached 
                    ParseLanguages(fileReader, ref dicString);
                    // Only the first definition of a name is taken into use
                    if (!ContainsKey(name)) {
                        // Add the language list to the dictionary
                        Add(name, dicString);
                    }
                }
            }

            /// <summary>
            /// Each listed code maps to itself; any other value returns the whole match text, so
            /// the replacement leaves such text as it was.
            /// </summary>
            private static string GetCorrectedLanguage(Match match) {
                // Correct the language string based on the language that Tekla uses.
                var language = match.Groups[@"description"].Value;
                switch (language) {
                case @"UKI":
                    return @"UKI";
                case @"ENG":
                    return @"ENG";
                case @"ENU":
                    return @"ENU";
                case @"ESP":
                    return @"ESP";
                case @"ESM":
                    return @"ESM";
                case @"FRA":
                    return @"FRA";
                case @"FRC":
                    return @"FRC";
                case @"PTB":
                    return @"PTB";
                case @"PTP":
                    return @"PTP";
                case @"ITA":
                    return @"ITA";
                }
                return match.Value;
            }
        }

        private class ControlLocalizers {

            /// <summary>
            /// Each column gets its HeaderText and its ToolTipText translated, then combo-box
            /// column items and button column text. A non-string combo item gives null through the
            /// as cast and is left in place.
            /// </summary>
            public static void LocalizeDataGridView(PrivoRix localization, object o) {
                var nControl = o as Control;
                if (nControl == null) return;
                var dataGridView = (DataGridView)nControl;
                // Each column gets its HeaderText and its ToolTipText translated.
                var columnHeaderStringConstant = new PropertyLocalizer(@"HeaderText");
                // Both localizers are built once and reused for every column.
                var columnStringConstant = new PropertyLocalizer(@"ToolTipText");
                for (var column = 0; column < dataGridView.Columns.Count; column++) {
                    columnHeaderStringConstant.ApplyTo(localization, dataGridView.Columns[column]);
                    columnStringConstant.ApplyTo(localization, dataGridView.Columns[column]);
                }
                foreach (DataGridViewColumn column in dataGridView.Columns) {
                    if (column is DataGridViewComboBoxColumn comboBoxColumn) {
                        for (var i = 0; i < comboBoxColumn.Items.Count; i++) {
                            // Items are replaced by index, so their order and count are kept.
                            var text = localization.GetLocalizedString(comboBoxColumn.Items[i] as string);
                            if (text != null) {
                                comboBoxColumn.Items[i] = text;
                            }
                        }
                    } else if (column is DataGridViewButtonColumn buttonColumn) {
                        var text = localization.GetLocalizedString(buttonColumn.Text);
                        if (text != null) {
                            buttonColumn.Text = text;
                        }
                    }
                }
            }

            /// <summary>
            /// Only ToolTipText is rewritten; any exception from reading or setting it is
            /// swallowed.
            /// </summary>
            public static void LocalizeImageListComboBox(PrivoRix localization, object o) {
                var nControl = o as Control;
                if (nControl == null || !(nControl is ImageListComboBox imageListComboBox)) return;
                try {
                    var text = localization.GetLocalizedString(imageListComboBox.ToolTipText);
                    if (text != null) {
                        imageListComboBox.ToolTipText = text;
                    }
                }
                catch (Exception) {
                }
            }

            /// <summary>
            /// Branches on the concrete type; CheckedListBox takes the ListBox branch as a
            /// subclass. Each item has its own catch, so one failing item does not stop the rest.
            /// </summary>
            public static void LocalizeComboBoxAndListItems(PrivoRix localization, object o) {
                var nControl = o as Control;
                if (nControl == null) return;
                // Only string items are translated; data-bound or object items are left as they
                // are.
                if (nControl is ComboBox comboBox) {
                    for (var i = 0; i < comboBox.Items.Count; i++) {
                        try {
                            if (comboBox.Items[i] is string) {
                                var localizedString = localization.GetLocalizedString(comboBox.Items[i].ToString());
                                if (localizedString != null) {
                                    comboBox.Items[i] = localizedString;
                                }
                            }
                        }
                        catch (Exception) {
                        }
                    }
                    return;
                }
                if (nControl is ListBox listBox) {
                    for (var j = 0; j < listBox.Items.Count; j++) {
                        try {
                            if (listBox.Items[j] is string) {
                                var str = localization.GetLocalizedString(listBox.Items[j].ToString());
                                if (str != null) {
                                    listBox.Items[j] = str;
                                }
                            }
                        }
                        catch (Exception) {
                        }
                    }
                    return;
                }
                // Only the column headers of a ListView are translated, not its items.
                if (nControl is ListView listView) {
                    foreach (ColumnHeader column in listView.Columns) {
                        try {
                            var text = localization.GetLocalizedString(column.Text);
                            if (text != null) {
                                column.Text = text;
                            }
                        }
                        catch (Exception) {
                        }
                    }
                    return;
                }
                // Tree nodes are translated recursively; an exception anywhere in the tree stops
                // the rest of that tree.
                if (!(nControl is TreeView treeView)) return;
                try {
                    LocalizeTreeViewNodes(localization, o, treeView.Nodes);
                }
                catch (Exception) {
                }
            }

            /// <summary>
            /// Walks the item tree breadth first with a queue. Example: a File menu with Open and
            /// Save has File translated first, and then Open and Save when they are dequeued.
            /// </summary>
            public static void LocalizeToolStrip(PrivoRix localization, object o) {
                var nControl = o as ToolStrip;
                while (true) {
                    if (nControl == null) break;
                    // Seeded with the top-level items; drop-down children are added as their
                    // parents are processed.
                    var localizeableItems = new Queue<ToolStripItem>();
                    foreach (ToolStripItem current in nControl.Items) {
                        localizeableItems.Enqueue(current);
                    }
                    var textLocalizer = new PropertyLocalizer(@"Text");
                    var toolTipTextLocalizer = new PropertyLocalizer(@"ToolTipText");
                    // Ends when the queue is empty; nested drop-downs are added until none are
                    // left.
                    while (true) {
                        if (localizeableItems.Count <= 0) break;
                        var localizeableItem = localizeableItems.Dequeue();
                        toolTipTextLocalizer.ApplyTo(localization, localizeableItem);
                        textLocalizer.ApplyTo(localization, localizeableItem);
                        // A drop-down item has its children queued and skips the combo-box check.
                        if (localizeableItem is ToolStripDropDownItem item) {
                            foreach (ToolStripItem toolStripItem in item.DropDownItems) {
                                localizeableItems.Enqueue(toolStripItem);
                            }
                            continue;
                        }
                        if (!(localizeableItem is ToolStripComboBox box)) continue;
                        for (var i = 0; i < box.Items.Count; i++) {
                            try {
                                // The string cast throws for a non-string item; the per-item catch
                                // skips that item and keeps the rest.
                                var localizedString = localization.GetLocalizedString((string)box.Items[i]);
                                if (localizedString != null) {
                                    box.Items[i] = localizedString;
                                }
                            }
                            catch (Exception) {
                            }
                        }
                    }
                    break;
                }
            }

            /// <summary>
            /// Depth first: child nodes are translated before their parent's Text and ToolTipText.
            /// </summary>
            private static void LocalizeTreeViewNodes(PrivoRix localization, object o, TreeNodeCollection nodes) {
                foreach (TreeNode current in nodes) {
                    LocalizeTreeViewNodes(localization, o, current.Nodes);
                    var text = localization.GetLocalizedString(current.Text);
                    if (text != null) {
                        current.Text = text;
                    }
                    text = localization.GetLocalizedString(current.ToolTipText);
                    if (text != null) {
                        current.ToolTipText = text;
                    }
                }
            }

            /// <summary>
            /// Rewrites one named public property on any object through reflection, so one instance
            /// serves many control types.
            /// </summary>
            public class PropertyLocalizer {
                private readonly string _propertyName;

                /// <summary>
                /// A null name is refused here, so ApplyTo never looks up a null property.
                /// </summary>
                public PropertyLocalizer(string s) {
                    if (s == null) {
                        const string originalFormat1 = "The informed property was null.";
                        throw new ArgumentNullException(originalFormat1);
                    }
                    _propertyName = s;
                }

                /// <summary>
                /// Does nothing when the type has no public property of that name or its value is
                /// not a string.
                /// </summary>
                public void ApplyTo(PrivoRix localization, object o) {
                    var type = o.GetType();
                    var property = type.GetProperty(_propertyName);
                    while (true) {
                        if (property == null) break;
                        // A non-string or null value becomes null through the as cast and is never
                        // written back.
                        var value = property.GetValue(o, null) as string;
                        // Texts without the albl_ prefix come back unchanged, so they are written
                        // back with the same value.
                        value = localization.GetLocalizedString(value);
                        if (value == null) {
                            break;
                        }
                        // Writing happens only after a non-null result, so a property is never set
                        // to null here.
                        property.SetValue(o, value, null);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
