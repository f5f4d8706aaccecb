/*
 * Translates the texts of a Windows Forms control tree into the Tekla user's language, using
 * translation tables read from .ail files. The constructor reads the language setting, resolves
 * three file paths, loads each into a LocalizationFile (a dictionary from language to a
 * text-to-translation table) and registers a handler per control type; each step falls back to
 * defaults when it fails. Localize walks a control's menus, children and context menus
 * recursively, and LocalizeControl picks a handler by walking the object's type up its base types.
 * The handlers in ControlHandlers read text properties or items, pass them through GetTranslation,
 * and write back any non-null result. GetText consults the three loaded tables in turn, then the
 * platform localizer.
 */
namespace pelnovel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    public partial class PrivoRix
    {
        private const string LabelPrefix = "albl_";
        private const string CommonStringsFile = "CS_Common_strings.ail";
        private const string DialogStringsFile = "DotNetDialogStrings.ail";
        private const string AppStringsPrefix = "DotAppsStrings";

        // components
        private readonly Dictionary<Type, LocalizeAction> _componentHandlerList;
        /// <summary>
        /// Root directory searched first for the three .ail files: the all-users directory, then
        /// DotNet, then the plugin file name without extension, built by InitLocalizationFilenames.
        /// </summary>
        private string _csaResourcePath;
        private LocalizationFile _localizationCommonStrings;
        private LocalizationFile _localizationCommonInputStatements;
        /// <summary>
        /// Paths resolved by InitLocalizationFilenames. They stay null if it throws before
        /// assigning them, and the constructor then falls back to empty tables.
        /// </summary>
        private FileInfo _localizationFileForCommonStrings;
        private FileInfo _localizationFileForInput;
        /// <summary>
        /// Holds XS_LANGUAGE, or ENGLISH if the setting could not be read. GetText uses it as the
        /// outer key.
        /// </summary>
        private string _localizationLanguage;
        /// <summary>
        /// Table loaded from the plugin-specific file named by the constructor argument; GetText
        /// consults it before the other two tables.
        /// </summary>
        private LocalizationFile _localizationSpecificLocalization;
        private FileInfo _localizationSpecificLocalizationFile;
        /// <summary>
        /// Team language setting. InitLocalizationFilenames uses its value as the root directory of
        /// the fallback DotNetLocale paths.
        /// </summary>
        private string _tslanguage;

        /// <summary>
        /// The default empty name resolves to a directory path rather than a file, so
        /// FileInfo.Exists is false and the specific table stays empty.
        /// </summary>
        public PrivoRix(String file = "")
        {
            _tslanguage = String.Empty;
            _componentHandlerList = new Dictionary<Type, LocalizeAction>();

            // Each step has its own try, so one failure does not stop the rest. The file loads
            // must come after InitLocalizationFilenames because they read the paths it sets.
            try
            {
                Dialogs.SetSettings(String.Empty);
                // A null setting gives ENGLISH, which later makes GetTranslation return every text
                // unchanged.
                _localizationLanguage =
                    (String)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE") ?? "ENGLISH";
            }
            catch
            {
                _localizationLanguage = "ENGLISH";
            }

            try
            {
                InitLocalizationFilenames(file);
            }
            catch
            {
                // just use previous values
            }

            try
            {
                _localizationCommonStrings = new LocalizationFile(_localizationFileForCommonStrings);
            }
            catch
            {
                _localizationCommonStrings = new LocalizationFile();
            }

            try
            {
                _localizationCommonInputStatements = new LocalizationFile(_localizationFileForInput);
            }
            catch
            {
                _localizationCommonInputStatements = new LocalizationFile();
            }

            try
            {
                _localizationSpecificLocalization = new LocalizationFile(_localizationSpecificLocalizationFile);
            }
            catch
            {
                _localizationSpecificLocalization = new LocalizationFile();
            }

            try
            {
                // If registration throws partway, the handlers bound so far stay registered and
                // the remaining types are simply not localized.
                RegisterHandlers();
            }
            catch
            {
                // just use previous values
            }
        }

        /// <summary>
        /// Empty text is returned unchanged without any lookup. Otherwise the first source that has
        /// an entry for the current language supplies the result.
        /// </summary>
        public string GetText(string text)
        {
            string translated = text;

            if (text != String.Empty)
            {
                // Lookup order is the plugin-specific file, then common strings, then dialog input
                // strings, then the platform localizer. Each file maps a language to a
                // text-to-translation table. A text that has no entry for the current
                // language falls through to the next source.
                if (_localizationSpecificLocalization.ContainsKey(_localizationLanguage) &&
                    _localizationSpecificLocalization[_localizationLanguage].ContainsKey(text))
                {
                    translated = _localizationSpecificLocalization[_localizationLanguage][text];
                }
                else if (_localizationCommonStrings.ContainsKey(_localizationLanguage) &&
                         _localizationCommonStrings[_localizationLanguage].ContainsKey(text))
                {
                    translated = _localizationCommonStrings[_localizationLanguage][text];
                }
                else if (_localizationCommonInputStatements.ContainsKey(_localizationLanguage) &&
                         _localizationCommonInputStatements[_localizationLanguage].ContainsKey(text))
                {
                    translated = _localizationCommonInputStatements[_localizationLanguage][text];
                }
                else
                {
                    // Bad hack to make sure common input strings get translates if Dotnet extender doesn't
                    // deal with it.
                    try
                    {
                        translated = LocalizeForm.Localization.GetText(text);
                    }
                    catch
                    {
                        // Any failure of the platform lookup returns the original text.
                        translated = text;
                    }
                }
            }
            return translated;
        }

        /// <summary>
        /// Runs the same lookup, but a result that starts with DELETED_STRING is replaced by
        /// textEnglish. Example: if the tables map "albl_X" to a text beginning with
        /// DELETED_STRING, GetText("albl_X", "Width") returns "Width".
        /// </summary>
        public string GetText(string text, string textEnglish)
        {
            string translated = GetText(text);

            // Beacause of the problems with DotNet extender
            // now hard code deleted strings
            if (translated.StartsWith("DELETED_STRING"))
            {
                translated = textEnglish;
            }

            return translated;
        }

        /// <summary>
        /// A control for which HasLocalizationMarker reports true is skipped together with its
        /// whole subtree. Otherwise the form's main menu items, each child control and the context
        /// menus are localized, and the control itself comes last, so children are done before
        /// their parent.
        /// </summary>
        public void Localize(Control control)
        {
            if (HasLocalizationMarker(control))
                return;

            Form form = control as Form;
            if (form != null && form.Menu != null)
            {
                foreach (MenuItem menuItem in form.Menu.MenuItems)
                {
                    Localize(menuItem);
                }
            }
            foreach (Control childControl in control.Controls)
            {
                Localize(childControl);
            }
            if (control.ContextMenu != null)
            {
                LocalizeControl(control.ContextMenu);
            }
            if (control.ContextMenuStrip != null)
            {
                // A ContextMenuStrip has no entry of its own; LocalizeControl reaches the
                // ToolStrip handler through its base types.
                LocalizeControl(control.ContextMenuStrip);
            }

            LocalizeControl(control);
        }

        /// <summary>
        /// Submenus are localized before the item itself. No marker check applies to menu items.
        /// </summary>
        public void Localize(MenuItem menuItem)
        {
            foreach (MenuItem childMenuItem in menuItem.MenuItems)
            {
                Localize(childMenuItem);
            }
            LocalizeControl(menuItem);
        }

        /// <summary>
        /// Reads a non-public instance property named HasLocalizationMarker by reflection. It
        /// returns false when that property is not found or the control is null, and localization
        /// then proceeds.
        /// </summary>
        private bool HasLocalizationMarker(Control a)
        {
            const BindingFlags bindingFlags = 
                  BindingFlags.NonPublic 
                | BindingFlags.Instance;

            PropertyInfo property = 
                typeof(Tekla.Structures.Model.Component).GetProperty("HasLocalizationMarker", bindingFlags);

            if (property != null && a != null)
            {
                return (bool)property.GetValue(a, null);
            }

            return false;
        }

        /// <summary>
        /// Returns null for null input, and every handler treats a null result as "write nothing".
        /// </summary>
        private string GetTranslation(string text)
        {
            if (text == null)
            {
                return text;
            }

            // Only texts that begin with the label prefix are looked up. Any other text is returned
            // unchanged, so a handler writes it back as it was.
            if (!text.StartsWith(LabelPrefix))
            {
                return text;
            }

            // A null or ENGLISH language (in any case) returns prefixed texts unchanged, so only
            // other languages reach GetText. Example: with ENGLISH, "albl_Width" comes back as
            // "albl_Width".
            if (_localizationLanguage == null ||
                (String.Compare( _localizationLanguage, "ENGLISH", StringComparison.OrdinalIgnoreCase)==0))
            {
                return text;
            }

            return GetText(text);
        }

        /// <summary>
        /// Fills _componentHandlerList. Because BindHandlerToTypes assigns through the indexer, a
        /// later binding for the same type would replace an earlier one. Types that are not listed
        /// are reached only through a registered base type.
        /// </summary>
        private void RegisterHandlers()
        {
            // component types with common handler
            LocalizeAction commonHandler = new ControlHandlers.PropertyLocalizer("Text").LocalizeProperty;
            Type[] types = new[]{
                typeof(Button),
                typeof(CheckBox),
                typeof(Form),
                typeof(GroupBox),
                typeof(Label),
                typeof(MenuItem),
                typeof(BindableRadioButton),
                typeof(RadioButton),
                typeof(TextBox),
                typeof(TabPage),
             };
            BindHandlerToTypes(commonHandler, types);

            // toolstrip component
            LocalizeAction toolstripHandler = ControlHandlers.LocalizeToolStrip;
            types = new[]{
                typeof(ToolStrip),
                typeof(MenuStrip),
                typeof(ContextMenu),
            };
            BindHandlerToTypes(toolstripHandler, types);

            LocalizeAction alternativeListsHandler = ControlHandlers.LocalizeComboBox;
            // ListControl is registered so that list controls without an entry of their own still
            // reach LocalizeComboBox. That handler itself acts only on ComboBox, ListBox, ListView
            // and TreeView.
            types = new[]{
                typeof(CheckedListBox),
                typeof(ComboBox),
                typeof(ListBox),
                typeof(ListControl),
                typeof(ListView),
                typeof(TreeView),
            };
            BindHandlerToTypes(alternativeListsHandler, types);

            // component types with individual handler
            LocalizeAction dataGridViewHandler = ControlHandlers.LocalizeDataGridView;
            types = new[]{ typeof(DataGridView) };
            BindHandlerToTypes(dataGridViewHandler, types);

            LocalizeAction customComboboxHandler = ControlHandlers.LocalizeImageListComboBox;
            types = new Type[] { typeof(Tekla.Structures.Dialog.UIControls.ImageListComboBox) };
            BindHandlerToTypes(customComboboxHandler, types);

            // component types that are not localized
            types = new Type[]{
                typeof(FlowLayoutPanel),
                typeof(TableLayoutPanel),
                typeof(HScrollBar),
                typeof(VScrollBar),
            };
            // A null handler makes LocalizeControl end its base-type walk without localizing these
            // types. Their child controls are still visited, because Localize recurses into
            // children before it calls LocalizeControl.
            BindHandlerToTypes(null, types); 
        }

        /// <summary>
        /// Builds the search directory from the all-users directory, then DotNet, then the file
        /// name without extension; for "Bricks.ail" that is the all-users directory followed by
        /// DotNet\Bricks. When that directory exists, each of the three files is taken from it if
        /// present, and otherwise from the team-language DotNetLocale folder. When it does not
        /// exist, all three come from DotNetLocale. The fallback paths are not checked here,
        /// because LocalizationFile treats a missing file as empty.
        /// </summary>
        private void InitLocalizationFilenames(String locFile)
        {
            String TEAMLANG = "XS_TEAM_LANGUAGE";
            String ENV_ALL_USER_ROOT = "XS_ALL_USER_DIRECTORY";

            Misc.GetTeklaAdvancedOption(TEAMLANG, ref _tslanguage);

            Misc.GetTeklaAdvancedOption(ENV_ALL_USER_ROOT,
                                        ref _csaResourcePath);
            
            _csaResourcePath = 
                    Path.Combine(_csaResourcePath, 
                                 "DotNet",Path.GetFileNameWithoutExtension(locFile));

            if( Directory.Exists(_csaResourcePath) )
            {
                _localizationSpecificLocalizationFile = new FileInfo(Path.Combine(_csaResourcePath, locFile));
                if (!_localizationSpecificLocalizationFile.Exists)
                {
                    _localizationSpecificLocalizationFile = new FileInfo(Path.Combine(this._tslanguage,"DotNetLocale",
                                                                                      locFile));
                }

                _localizationFileForCommonStrings = new FileInfo(Path.Combine(_csaResourcePath, "CS_Common_strings.ail"));
                if (!_localizationFileForCommonStrings.Exists)
                {
                    _localizationFileForCommonStrings = new FileInfo(Path.Combine(this._tslanguage, "DotNetLocale",
                                                                                  "CS_Common_strings.ail"));
                }

                _localizationFileForInput = new FileInfo(Path.Combine(_csaResourcePath, 
                                                                      "DotNetDialogStrings.ail"));
                if (!_localizationFileForInput.Exists)
                {
                    _localizationFileForInput =
                        new FileInfo(Path.Combine(this._tslanguage, "DotNetLocale", "DotNetDialogStrings.ail"));
                }
            }
            else
            {
                _localizationSpecificLocalizationFile = new FileInfo(Path.Combine(this._tslanguage, "DotNetLocale",
                                                                                  locFile));
                _localizationFileForCommonStrings = new FileInfo(Path.Combine(this._tslanguage, "DotNetLocale", 
                                                                              "CS_Common_strings.ail"));
                _localizationFileForInput = new FileInfo(Path.Combine(this._tslanguage, "DotNetLocale",
                                                                      "DotNetDialogStrings.ail"));
            }
        }

        /// <summary>
        /// Walks from the object's runtime type up its base types and runs the first registered
        /// handler. Example: a class derived from Button has no entry of its own, then matches
        /// Button and gets the Text handler. A null handler ends the walk with nothing done, and an
        /// unregistered chain ends when BaseType is null, so System.Object is never looked up.
        /// </summary>
        private void LocalizeControl(object control)
        {
            Type type = control.GetType();
            while (type.BaseType != null)
            {
                LocalizeAction handler;
                if (_componentHandlerList.TryGetValue(type, out handler))
                {
                    if (handler == null)
                    {
                        break;
                    }
                    handler(this, control);
                    return;
                }
                type = type.BaseType;
            }
        }

        /// <summary>
        /// Null entries in types are skipped. h may be null to mark the types as not localized.
        /// </summary>
        private void BindHandlerToTypes(LocalizeAction h,
                                        params Type[] types)
        {
            foreach (Type t in types)
            {
                if (t != null)
                {
                    _componentHandlerList[t] = h;
                }
            }
        }

        #region Internal Classes

        // LocalizationFile holds translatable strings after loading them from a resource file
        // in the Tekla localization format (.ail)
        private class LocalizationFile : Dictionary<String,Dictionary<String,String>> 
        {
            /// <summary>
            /// Matches the first run of word characters that is directly followed by '=' on a
            /// header line.
            /// </summary>
            readonly Regex _regexTranslatesLangName;
            /// <summary>
            /// Captures everything after '~=' on an entry line; the result becomes the dictionary
            /// key.
            /// </summary>
            readonly Regex _regexTranslatesFileFirstClause;
            /// <summary>
            /// Captures the identifier that follows 'albl_'; the result becomes the stored value.
            /// </summary>
            readonly Regex _regexTranslatesFileSecondClause;
            FileInfo _fileInfo;
            /// <summary>
            /// Static and created lazily by TranslatedValue, so one evaluator is shared by all
            /// instances.
            /// </summary>
            static MatchEvaluator _regexMatchEvaluator;

            /// <summary>
            /// A missing file leaves the dictionary empty. A null FileInfo throws here, which the
            /// PrivoRix constructor relies on to fall back to an empty file.
            /// </summary>
            public LocalizationFile(System.IO.FileInfo file)
                : this()
            {
                _fileInfo = file;
                if (_fileInfo.Exists)
                    InitByFile();
            }

            /// <summary>
            /// Creates an empty table with no file. The regexes are built here, so the file
            /// constructor chains to this one before it reads anything.
            /// </summary>
            public LocalizationFile()
            {
                _fileInfo = null;
                _regexTranslatesFileFirstClause = 
                        new Regex("(?<=~=).*");
                _regexTranslatesFileSecondClause = 
                        new Regex("(?<=albl_)[_0-9a-zA-Z]+");
                _regexTranslatesLangName = 
                        new Regex("[_a-zA-Z0-9]+(?==)");
            }

            /// <summary>
            /// Replaces each $(...) group, matched lazily up to the first ')', with the result of
            /// DecorateString; text without such groups comes back unchanged. Example: "a$(~=)b"
            /// becomes "a~=b".
            /// </summary>
            private string TranslatedValue(string value)
            {
                if (_regexMatchEvaluator == null)
                {
                    _regexMatchEvaluator = new MatchEvaluator(DecorateString);
                }
                return System.Text.RegularExpressions.Regex.Replace(value, "\\$\\((?<decoration>.*?)\\)", _regexMatchEvaluator);
            }

            /// <summary>
            /// Returns the empty string when nothing matches, because Groups[0].Value of a failed
            /// match is empty.
            /// </summary>
            private string TranslatesLangName(string title)
            {
                return _regexTranslatesLangName.Match(title).Groups[0].Value;
            }

            /// <summary>
            /// Reads lines after a header until a line containing '/&gt;' has been read and
            /// processed. Only lines containing 'albl_' are used, each giving a key from the text
            /// after '~=' and a value from the identifier after 'albl_'. Example: a line with
            /// albl_Width~=Breite gives key "Breite" and value "Width".
            /// </summary>
            private void TranslatesEntry(TextReader translateStreamReader, 
                                          ref Dictionary<string, string> s)
            {
                string translatedString = String.Empty;
                while (!translatedString.Contains("/>"))
                {
                    // Read next line
                    translatedString = translateStreamReader.ReadLine();

                    if (!translatedString.Contains("albl_"))
                    {
                        continue;
                    }

                    string firstClause = String.Empty;
                    string value = String.Empty;
                    try
                    {
                        Match res = this._regexTranslatesFileFirstClause.Match(translatedString);
                        Match innerres = this._regexTranslatesFileSecondClause.Match(translatedString);

                        // remove ~=
                        firstClause = res.Groups[0].Value.Replace("~=", String.Empty);

                        value = innerres.Groups[0].Value;
                    }
                    catch
                    {                            
                        // A failed match leaves both values empty, and the empty key causes the
                        // line to be skipped.
                        firstClause = String.Empty;
                        value = String.Empty;
                    }
                    // A line that contains 'albl_' but no '~=' also has an empty key and is
                    // skipped.
                    if (String.Empty == firstClause)
                    {
                        continue;
                    }
                    // Add throws on a key repeated within one block, and that exception also ends
                    // the load in InitByFile.
                    s.Add(firstClause, TranslatedValue(value));
                }
            }

            // Load data from the file with the specified filename.
            void InitByFile()
            {
                // Any read or parse error is swallowed, and the languages added before it are
                // kept.
                try
                {
                    using (System.IO.StreamReader englishStreamReader = 
                                                     new System.IO.StreamReader(_fileInfo.FullName))
                    {
                        ReadTranslations(englishStreamReader);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Scans for lines that contain 'translates lang="'; each such header starts a block
            /// that TranslatesEntry reads. If the language name is already present, the first table
            /// is kept and the later block is dropped after being read.
            /// </summary>
            private void ReadTranslations(System.IO.StreamReader englishStreamReader)
            {
                while (!englishStreamReader.EndOfStream)
                {
                    string elementLine = englishStreamReader.ReadLine();
            
                    // If the file content comprise our title?				
                    string langElementName;
                    {
                        string englishString = elementLine;
                        if (englishString == null || (!englishString.Contains("translates lang=\"")))
                        {
                            continue;
                        }

                        // Get attribute 
                        langElementName = TranslatesLangName(englishString);
                    }

                    Dictionary<string, string> s = new Dictionary<string, string>();
                    TranslatesEntry(englishStreamReader, ref s);

                    // Key not already exist?
                    if (this.ContainsKey(langElementName))
                    {
                        continue;
                    }
                    this.Add(langElementName, s);
                }
            }

            /// <summary>
            /// Maps the captured decoration to a replacement taken from ResourceStringLoader,
            /// comparing it against looked-up strings in a fixed order; "~=" maps to itself. An
            /// unrecognised decoration throws InvalidOperationException, which passes through
            /// Regex.Replace up to the catch in InitByFile.
            /// </summary>
            static string DecorateString(Match m)
            {
                string decorationString = m.Groups["decoration"].Value;

                if (decorationString != null)
                {
                    if (decorationString == ResourceStringLoader.LookUpString(18371))
                        return ResourceStringLoader.LookUpString(18371);
                    if (decorationString == "~=")
                        return "~=";
                    if (decorationString == ResourceStringLoader.LookUpString(18369))
                        return ResourceStringLoader.LookUpString(18423);
                    if (decorationString == ResourceStringLoader.LookUpString(31283))
                        return ResourceStringLoader.LookUpString(18421);
                    if (decorationString == ResourceStringLoader.LookUpString(31367))
                        return ResourceStringLoader.LookUpString(18419);
                    if (decorationString == ResourceStringLoader.LookUpString(26080))
                        return ResourceStringLoader.LookUpString(18417);
                    if (decorationString == ResourceStringLoader.LookUpString(18431))
                        return ResourceStringLoader.LookUpString(18415);
                    if (decorationString == ResourceStringLoader.LookUpString(18429))
                        return ResourceStringLoader.LookUpString(18413);
                    if (decorationString == ResourceStringLoader.LookUpString(18427))
                        return ResourceStringLoader.LookUpString(18411);
                    if (decorationString == ResourceStringLoader.LookUpString(18425))
                        return ResourceStringLoader.LookUpString(18409);
                }

                throw new InvalidOperationException();
            }
        } 

        // separate handlers for multiple types of components 
        private class ControlHandlers
        {
            /// <summary>
            /// Translates HeaderText and ToolTipText of every column, then the items of combo-box
            /// columns and the Text of button columns. Combo items that are not strings become null
            /// through 'as string', so GetTranslation returns null and they are left as they are.
            /// </summary>
            public static void LocalizeDataGridView(PrivoRix documentService, object control)
            {
                Control c = control as Control;
                if (c == null)
                {
                    return;
                }

                DataGridView dgv = (DataGridView)c;

                // Translate headertext of the columns
                for (int i = 0; i < dgv.Columns.Count; i++ )
                {
                    new PropertyLocalizer("HeaderText").LocalizeProperty(documentService,
                                                                         dgv.Columns[i]);
                    new PropertyLocalizer("ToolTipText").LocalizeProperty( documentService,
                                                                           dgv.Columns[i] );
                }

                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column is DataGridViewComboBoxColumn)
                    {
                        DataGridViewComboBoxColumn combocolumn = (DataGridViewComboBoxColumn)column;
                        for (int k = 0; k < combocolumn.Items.Count; k++)
                        {
                            // improve, item could be image;
                            string translatedText =
                                    documentService.GetTranslation(combocolumn.Items[k] as string);
                            if (translatedText != null)
                            {
                                combocolumn.Items[k] = translatedText;
                            }
                        }
                    }
                    else if (column is DataGridViewButtonColumn)
                    {
                        DataGridViewButtonColumn buttoncolumn = (DataGridViewButtonColumn)column;
                        string translatedText = documentService.GetTranslation(buttoncolumn.Text);
                        if (translatedText != null)
                        {
                            buttoncolumn.Text = translatedText;
                        }
                    }
                }
            }


            /// <summary>
            /// Only ToolTipText is translated, and any exception during the update is ignored.
            /// </summary>
            public static void LocalizeImageListComboBox(PrivoRix documentService, object control)
            {
                Control c = control as Control;
                if (c != null)
                {
                    if (c is Tekla.Structures.Dialog.UIControls.ImageListComboBox)
                    {
                        try
                        {
                            Tekla.Structures.Dialog.UIControls.ImageListComboBox icb =
                                    (Tekla.Structures.Dialog.UIControls.ImageListComboBox)c;
                            String translatedText = documentService.GetTranslation(icb.ToolTipText);
                            if (translatedText != null)
                            {
                                icb.ToolTipText = translatedText;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Tests for ComboBox, ListBox (which CheckedListBox derives from), ListView and
            /// TreeView in that order. Other list controls reach this handler through ListControl
            /// and are left unchanged. Only string items are replaced, by index, and a failure on
            /// one item is skipped without stopping the others.
            /// </summary>
            public static void LocalizeComboBox(PrivoRix documentService, object control)
            {
                Control c = control as Control;
                if (c != null)
                {
                    ComboBox combotempControl = c as ComboBox;
                    if (combotempControl != null)
                    {
                        ComboBox combo = (ComboBox)c;
                        for (Int32 i = 0; i < combo.Items.Count; i++)
                        {
                            try
                            {
                                if (combo.Items[i] is string)
                                {
                                    string translatedText = documentService.GetTranslation(combo.Items[i].ToString());
                                    if (translatedText != null)
                                    {
                                        combo.Items[i] = translatedText;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if (c is ListBox)
                    {
                        ListBox listBox = (ListBox)c;
                        for (Int32 i = 0; i < listBox.Items.Count; i++)
                        {
                            try
                            {
                                if (listBox.Items[i] is string)
                                {
                                    string translatedText = documentService.GetTranslation(
                                                                            listBox.Items[i].ToString());
                                    if (translatedText != null)
                                    {
                                        listBox.Items[i] = translatedText;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if (c is ListView)
                    {
                        // For a ListView only the column header texts are translated, not its
                        // items.
                        ListView listView = (ListView)c;
                        foreach (ColumnHeader column in listView.Columns)
                        {
                            try
                            {
                                string translatedText = documentService.GetTranslation(column.Text);
                                if (translatedText != null)
                                {
                                    column.Text = translatedText;
                                }
                            }
                            catch (Exception) 
                            {
                            }
                        }
                    }
                    else if (c is TreeView)
                    {
                        TreeView tree = (TreeView)c;

                        // One try covers the whole tree, so an exception stops the remaining nodes
                        // from being processed.
                        try
                        {
                            // Recursively go through all the nodes, localize
                            // Text and ToolTipText.
                            SearchAndLocalizeTreeNode(documentService, control, tree.Nodes);
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
            }

            /// <summary>
            /// Visits every item breadth-first with a queue, translating ToolTipText and then Text
            /// through two shared PropertyLocalizers. Drop-down items enqueue their children, so
            /// nested menus of any depth are reached. Objects that are not ToolStrip instances are
            /// ignored.
            /// </summary>
            public static void LocalizeToolStrip(PrivoRix documentService, object control)
            {
                ToolStrip t = control as ToolStrip;
                if (t != null)
                {
                    Queue<ToolStripItem> toprocess = new Queue<ToolStripItem>();

                    foreach (ToolStripItem item in t.Items)
                        toprocess.Enqueue(item);

                    PropertyLocalizer itemText = new PropertyLocalizer("Text");
                    PropertyLocalizer itemToolTipText = new PropertyLocalizer("ToolTipText");

                    while (toprocess.Count > 0)
                    {
                        ToolStripItem current = toprocess.Dequeue();
                        itemToolTipText.LocalizeProperty(documentService, current);
                        itemText.LocalizeProperty(documentService, current);

                        if (current is ToolStripDropDownItem)
                        {
                            // Push all children to the work list
                            foreach (ToolStripItem child in
                                      ((ToolStripDropDownItem)current).DropDownItems)
                                toprocess.Enqueue(child);
                        }
                        else if (current is ToolStripComboBox)
                        {
                            ToolStripComboBox comboBox = (ToolStripComboBox)current;

                            for (int k = 0; k < comboBox.Items.Count; k++)
                            {
                                try
                                {
                                    // The direct cast throws for an item that is not a string; the
                                    // catch skips that item and moves on.
                                    string translatedText =
                                          documentService.GetTranslation((string)comboBox.Items[k]);
                                    
                                    if (translatedText != null)
                                    {
                                        comboBox.Items[k] = translatedText;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Depth-first: each node's children are localized before the node's own Text and
            /// ToolTipText.
            /// </summary>
            private static void SearchAndLocalizeTreeNode(PrivoRix documentService,
                                                          object control,
                                                          TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    // Search and localize all children tree nodes
                    ControlHandlers.SearchAndLocalizeTreeNode(documentService,
                                                              control,
                                                              node.Nodes);

                    // Localize the Text property
                    String translatedText = documentService.GetTranslation(node.Text);
                    if (translatedText != null)
                    {
                        node.Text = translatedText;
                    }

                    // Localize the ToolTipText property
                    translatedText = documentService.GetTranslation(node.ToolTipText);
                    if (translatedText != null)
                    {
                        node.ToolTipText = translatedText;
                    }
                }
            }


            // An auxiliary class to localize a named property through reflection
            public class PropertyLocalizer
            {
                readonly string _propertyName;

                /// <summary>
                /// The name is checked for null here, so LocalizeProperty can look it up by
                /// reflection on any object.
                /// </summary>
                public PropertyLocalizer(string propertyName)
                {
                    if ( null == propertyName )
                    {        
                        throw new ArgumentNullException("propertyName");
                    }
                    this._propertyName = propertyName;
                }

                /// <summary>
                /// Reads the public instance property of that name from the object's runtime type,
                /// and does nothing if there is no such property. A null or non-string value
                /// becomes null through 'as string', GetTranslation then returns null, and nothing
                /// is written. Otherwise the result, which may be unchanged, is written back.
                /// </summary>
                public void LocalizeProperty(PrivoRix documentService, object control)
                {
                    Type type = control.GetType();
                    PropertyInfo property = type.GetProperty(this._propertyName);

                    if (property == null)
                    {
                        return;
                    }

                    string checkedTranslatedText = property.GetValue( control, null ) as string;

                    string translatedText = documentService.GetTranslation(checkedTranslatedText);

                    if (translatedText != null)
                    {
                        property.SetValue(control, translatedText, null);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Signature of every handler in _componentHandlerList. The PrivoRix instance is passed in
        /// so the static handlers can call its private GetTranslation.
        /// </summary>
        private delegate void LocalizeAction(PrivoRix documentService, object control);
    }
}
