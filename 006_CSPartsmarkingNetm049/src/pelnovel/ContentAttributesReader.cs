/*
 * Loads seven attribute definition files once, from the folder named by the
 * XS_ATTRIBUTES_DIRECTORY advanced option, and cleans each with AddContent. StandardAttributes.att
 * also goes through RemoveOptions, and each cleaned text is kept in _dbData at a fixed index.
 * GetTargetInfo and GetTargetType choose which cached texts to search from whether the requested
 * name contains "assembly_" or "ASSEMBLY_". They then scan each text line by line until the name
 * is found or an END line is reached. A name containing the tab-equals-tab separator is first
 * looked up in the list that follows an AttributeFile line and, if listed, is cut down to the text
 * after its last separator. A file that cannot be read leaves empty text, so lookups against it
 * find nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using Tekla.Structures;

namespace pelnovel
{
    /// <summary>
    /// ContentAttributesReader can get value from Content\Attributes\*.att
    /// </summary>
    public class ContentAttributesReader
    {
        // parameters in attributes file
        private const string NAME_STR = @"NAME";
        private const string TYPE_STR = @"TYPE";
        private const string STRING_STR = @"STRING";
        private const string INTEGER_STR = @"INTEGER";
        private const string DOUBLE_STR = @"DOUBLE";
        /// <summary>
        /// Marks the lines that RemoveOptions rewrites; a regex match starting with it is turned
        /// into a line break by RemoveRegexpExceptLBreak.
        /// </summary>
        private const string STR_STR = @"%";
        /// <summary>
        /// Matched as a substring in RemoveOptions and HasNameString, but as a whole first token in
        /// GetDataInfo and GetDataString, where it stops the scan.
        /// </summary>
        private const string END_STR = @"END";

        /// <summary>
        /// HasNameString examines only the lines from the first line containing this text onward.
        /// </summary>
        private const string SEP_STR = @"AttributeFile";
        /// <summary>
        /// Tab, equals sign, tab; a name containing it is a custom name whose lookup key is the
        /// text after its last occurrence.
        /// </summary>
        private const string EQL_STR = @"\t=\t";

        /// <summary>
        /// GetTargetType results come from ConvertUnownTypes, which yields String, Integer, Double
        /// or NotExist.
        /// </summary>
        public enum TargetTypes
        {
            String, Integer, Double, Date, NotExist
        };

        /// <summary>
        /// Cleaned file texts in a fixed order: 0 PartAttributes, 1 StandardAttributes, 2
        /// CommonAttributes, 3 WeldAttributes, 4 ProjectAttributes, 5 CommonPartAttributes, 6
        /// BoltAttributes. The public lookups index into this list, so reordering or inserting
        /// files changes which file a name resolves from.
        /// </summary>
        List<string> _dbData;

        public ContentAttributesReader()
        {
            _dbData = new List<string>();

            string attFolder = string.Empty;
            TeklaStructuresSettings.GetAdvancedOption(@"XS_ATTRIBUTES_DIRECTORY", ref attFolder);
            // GetFileContents concatenates the file name directly onto this path, so the trailing
            // separator is required.
            attFolder += @"\";

            // Content\Attributes\PartAttributes.att
            String _db = GetFileContents(attFolder, ASSEMBLY_PART_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));

            // Content\Attributes\StandardAttributes.att
            _db = GetFileContents(attFolder, STANDARD_PART_MACRO_FILE);
            // Only the standard file gets RemoveOptions, and it runs after AddContent, so it sees
            // lines that are already cleaned.
            _dbData.Add(RemoveOptions(AddContent(_db, true)));

            // Content\Attributes\CommonAttributes.att
            _db = GetFileContents(attFolder, ASSEMBLY_COMMON_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));

            // Content\Attributes\WeldAttributes.att
            _db = GetFileContents(attFolder, SINGLE_WELD_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));

            // Content\Attributes\ProjectAttributes.att
            _db = GetFileContents(attFolder, ASSEMBLY_PROJECT_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));

            //Content\Attributes\CommonPartAttributes.att
            _db = GetFileContents(attFolder, ASSEMBLY_COMMON_PART_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));

            //Content\Attributes\BoltAttributes.att
            _db = GetFileContents(attFolder, BOLT_MACRO_FILE);
            _dbData.Add(AddContent(_db, true));
        }

        private const string BOLT_MACRO_FILE = @"BoltAttributes.att";
        private const string SINGLE_WELD_MACRO_FILE = @"WeldAttributes.att";
        private const string ASSEMBLY_COMMON_PART_MACRO_FILE = @"CommonPartAttributes.att";
        private const string ASSEMBLY_PROJECT_MACRO_FILE = @"ProjectAttributes.att";
        private const string ASSEMBLY_COMMON_MACRO_FILE = @"CommonAttributes.att";
        private const string STANDARD_PART_MACRO_FILE = @"StandardAttributes.att";
        private const string ASSEMBLY_PART_MACRO_FILE = @"PartAttributes.att";


        #region " Public "
        /// <summary>
        /// get attribute info according to the name
        /// </summary>
        /// <param name="name">attribute's name</param>
        /// <returns>the items of the attribute's line without its name</returns>
        public List<string> GetTargetInfo(String name)
        {
            string attFolder = string.Empty;
            TeklaStructuresSettings.GetAdvancedOption(@"XS_ATTRIBUTES_DIRECTORY", ref attFolder);
            attFolder += @"\";

            List<string> lstResult = new List<string>(); ;
            // The checks are case-sensitive. A name with "assembly_" searches indexes 2 to 6. A
            // name with "ASSEMBLY_" but not "assembly_" searches only the standard file. Any other
            // name tries the part file first and falls back to the standard file.
            if (!name.Contains("assembly_"))
            {
                if (!name.Contains("ASSEMBLY_"))
                {
                    lstResult = GetTargetInfoHelper(_dbData[0], name);
                }

                if (lstResult.Count == 0)
                {
                    lstResult = GetTargetInfoHelper(_dbData[1], name);
                }
            }
            else
            {
                // The loop stops at the first file that returns a non-empty list, so when a name
                // is defined in several of these files, the earlier file wins.
                for (int i = 2; lstResult.Count == 0 && i < _dbData.Count; i++)
                {
                    lstResult = GetTargetInfoHelper(_dbData[i], name);
                }
            }

            return lstResult;
        }

        public TargetTypes GetTargetType(String name)
        {
            string attFolder = string.Empty;
            TeklaStructuresSettings.GetAdvancedOption(@"XS_ATTRIBUTES_DIRECTORY", ref attFolder);
            attFolder += @"\";

            // Same routing as GetTargetInfo, with NotExist taking the role of the empty list as
            // the "not found yet" signal.
            TargetTypes newType = TargetTypes.NotExist;
            if (!name.Contains("assembly_"))
            {
                if (!name.Contains("ASSEMBLY_"))
                {
                    newType = GetTargetTypeHelper(_dbData[0], name);
                }

                if (newType == TargetTypes.NotExist)
                {
                    newType = GetTargetTypeHelper(_dbData[1], name);
                }
            }
            else
            {
                for (int i = 2; newType == TargetTypes.NotExist && i < _dbData.Count; i++)
                {
                    newType = GetTargetTypeHelper(_dbData[i], name);
                }
            }

            return newType;
        }

        #endregion

        #region " Private "
        /// <summary>
        /// Content: read detail data structure from txt
        /// </summary>
        /// <param name="name">attribute's name</param>
        /// <param name="db">string of content</param>
        private static List<string> GetDataInfo(string name, string db)
        {
            List<string> splittedInfo = new List<string>();

            // With RemoveEmptyEntries, empty text yields no lines, so the result stays an empty
            // list.
            string[] splitString = db.Split(new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in splitString)
            {
                // Spaces and double quotes both act as separators, so quotes vanish and a quoted
                // value containing spaces becomes several tokens.
                string[] splitLineData = line.Split(new string[] { " ", @"""" },
                    StringSplitOptions.RemoveEmptyEntries);

                // The comparison is exact and case-sensitive on the first token. The other tokens
                // are returned; for example, tokens A, STRING, x looked up as A give STRING, x.
                if (splitLineData[0].Equals(name))
                {
                    splittedInfo.AddRange(splitLineData);
                    splittedInfo.RemoveAt(0);
                    break;
                }
                // An END first token ends the search, so definitions after it are never found.
                if (splitLineData[0].Equals(END_STR)) break;
            }
            return splittedInfo;
        }

        private static string GetDataString(string name, string db)
        {
            string str = @"NotExist";
            string[] splitString = db.Split(new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in splitString)
            {
                string[] splitLineData = line.Split(new string[] { " ", @"""" },
                    StringSplitOptions.RemoveEmptyEntries);

                if (splitLineData[0].Equals(name))
                {
                    // The second token is taken as the type word. If the name does not appear
                    // before END, the literal NotExist is returned, which ConvertUnownTypes maps
                    // to TargetTypes.NotExist.
                    str = splitLineData[1];
                    break;
                }

                if (splitLineData[0].Equals(END_STR)) break;
            }

            return str;
        }

        /// <summary>
        /// The mapping is exact and case-sensitive; any other word, including lowercase forms,
        /// gives NotExist.
        /// </summary>
        private static TargetTypes ConvertUnownTypes(string type)
        {
            TargetTypes newType;
            switch (type)
            {
                case STRING_STR:
                    newType = TargetTypes.String;
                    break;
                case INTEGER_STR:
                    newType = TargetTypes.Integer;
                    break;
                case DOUBLE_STR:
                    newType = TargetTypes.Double;
                    break;
                default:
                    newType = TargetTypes.NotExist;
                    break;
            }
            return newType;
        }

        private static string GetFileContents(string path, string file)
        {
            string _content = String.Empty;

            // Any read failure, such as a missing file, is swallowed and yields an empty string,
            // which makes every lookup in that slot come back empty.
            try
            {
                using (TextReader reader = new StreamReader(path + file))
                {
                    _content = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return _content;
        }

        private static string RemoveOptions(string _content)
        {
            StringBuilder newContent = new StringBuilder();
            string[] splitString = _content.Split(
                new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string element in splitString)
            {
                // Only lines containing NAME, TYPE or END as substrings are kept; all other lines
                // are dropped.
                if (element.Contains(NAME_STR) || element.Contains(TYPE_STR) || element.Contains(END_STR))
                {
                    if (element.Contains(STR_STR))
                    {
                        // The line is split on double quotes. A line a "b%c" d gives three pieces
                        // and becomes "a  d" with the quoted part removed. With a single quote,
                        // only the text before it survives, and lines with any other quote count
                        // are dropped.
                        string[] temp = element.Split(new char[] { '\"' });
                        if (temp.Length == 3)
                        {
                            newContent.Append(temp[0]);
                            newContent.Append(temp[2]);
                            newContent.Append(Environment.NewLine);

                        }
                        else if (temp.Length == 2)
                        {
                            newContent.Append(temp[0]);
                            newContent.Append(Environment.NewLine);
                        }
                    }
                    else
                    {
                        newContent.Append(element);
                        newContent.Append(Environment.NewLine);
                    }
                }
            }
            return newContent.ToString();
        }

        /// <summary>
        /// Here name holds the cached file text and rawName holds the attribute name being looked
        /// up.
        /// </summary>
        private static List<string> GetTargetInfoHelper(string name, string rawName)
        {
            // Check custom attribute's name
            if (rawName.Contains(EQL_STR))
            {
                // The custom name is shortened only when HasNameString finds the full name, tabs
                // included, as the third token of a listed line. Otherwise the full name is
                // searched unchanged.
                if (HasNameString(name, rawName))
                {
                    string[] temp = rawName.Split(new string[] { EQL_STR }, StringSplitOptions.None);
                    rawName = temp[temp.Length - 1];
                }
            }
            // Return attributes' info from content.
            return GetDataInfo(rawName, name);
        }

        private static ContentAttributesReader.TargetTypes GetTargetTypeHelper(string name, string rawName)
        {
            // Check custom attribute's name
            if (rawName.Contains(EQL_STR))
            {
                if (HasNameString(name, rawName))
                {
                    string[] temp = rawName.Split(new string[] { EQL_STR }, StringSplitOptions.None);
                    rawName = temp[temp.Length - 1];
                }
            }
            // Get custom attributes' type
            name = GetDataString(rawName, name);
            return ConvertUnownTypes(name);
        }


        /// <summary>
        /// attPath receives cached file text, not a path, and the result tells whether rawName is
        /// listed after the AttributeFile marker.
        /// </summary>
        private static bool HasNameString(string attPath, string rawName)
        {
            // Get all att file's name with path
            bool find = false;
            string[] attFileName;
            string[] splitString = attPath.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in splitString)
            {
                // Once the marker has been seen, every following line, the marker line included,
                // is tokenized until a line containing END.
                if (line.Contains(SEP_STR)) find = true;
                if (find && !line.Contains(END_STR))
                {
                    attFileName = line.Split(new string[] { " ", @"""" }, StringSplitOptions.RemoveEmptyEntries);
                    // Lines with fewer than three tokens cannot carry a listed name and are
                    // skipped.
                    if (attFileName.Length < 3) continue;
                    if (attFileName[2].Equals(rawName))
                    {
                        return true;
                    }
                }
                else if (line.Contains(END_STR)) break;
            }
            return false;
        }

        private static string AddContent(string att, bool purify = false)
        {
            string _appendedContent = String.Empty;

            // The pattern is assembled from shared resource strings and its text is not shown
            // here; RemoveRegexpExceptLBreak decides, match by match, what replaces it.
            string regStr = ResourceLoader.GetSharedValue(38294)
                + ResourceLoader.GetSharedValue(38345) + ResourceLoader.GetSharedValue(38298)
                + ResourceLoader.GetSharedValue(38345) + ResourceLoader.GetSharedValue(38383)
                + ResourceLoader.GetSharedValue(38345) + ResourceLoader.GetSharedValue(38341);
            // Singleline lets the dot match line breaks, so a single match can span several lines.
            _appendedContent = Regex.Replace(att, regStr, new MatchEvaluator(RemoveRegexpExceptLBreak), RegexOptions.Singleline);

            // It is necessary to reduce time
            if (purify)
            {
                // Deletes whitespace-only lines. Because \s* also consumes line breaks, a whole
                // run of blank lines is removed in one match.
                _appendedContent = Regex.Replace(_appendedContent, @"^\s*$(\n|\r|\r\n)", String.Empty, RegexOptions.Multiline);
            }
            return _appendedContent;
        }

        /// <summary>
        /// A match starting with % becomes one platform line break, so a match spanning lines
        /// collapses into a single break. A match starting with a double quote is deleted, and any
        /// other match is returned unchanged, leaving that text in place.
        /// </summary>
        private static string RemoveRegexpExceptLBreak(Match m)
        {
            if (m.Value.StartsWith(STR_STR)) return Environment.NewLine;
            if (m.Value.StartsWith(@""""))
            {
                return String.Empty;
            }

            return m.Value;
        }
        #endregion
    }
}
