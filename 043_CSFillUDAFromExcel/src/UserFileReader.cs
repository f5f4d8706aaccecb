/*
 * Finds the data type of an attribute name by reading attribute definition files under the current
 * model's Attributes folder. It strips comment blocks from their text and scans the lines split on
 * IF and THEN. GetTargetType picks files by the characters in the name and tries them in a fixed
 * order, stopping at the first that yields a type other than NOT_EXIST. A file that can't be read
 * counts as empty and so gives NOT_EXIST.
 */
namespace CS_Fill_UDA_From_Excel
{
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    using Tekla.Structures;

    public static class UserFileReader
    {
        /// <summary>
        /// Remove comments and empty lines from text
        /// </summary>
        /// <param name="text">Text to be changed</param>
        /// <param name="withoutEmptyLines">Remove empty liens</param>
        public static string GetTextWithoutComments(string text, bool withoutEmptyLines = false)
        {
            string modifiedText = string.Empty;
            string openingTag = @"<%";
            string closingTag = "%>";
            string thirdPattern = ResourceStrings.GetString(15306);
            string fourthPattern = ResourceStrings.GetString(15324);
            // Matching is lazy, from each <% through %> and then the two resource patterns, and
            // Singleline lets a match span lines. A match starting with one resource prefix
            // becomes a newline, one starting with the other becomes empty, and any other match is
            // kept unchanged.
            modifiedText = Regex.Replace(text, openingTag + ".*?" + closingTag + ".*?" + thirdPattern + ".*?" + fourthPattern, match =>
                {
                    if (match.Value.StartsWith(ResourceStrings.GetString(15507)) || match.Value.StartsWith(ResourceStrings.GetString(15504)))
                    {
                        if (match.Value.StartsWith(ResourceStrings.GetString(15504)))
                        {
                            return System.Environment.NewLine;
                        }

                        return "";
                    }

                    return match.Value;
                }, RegexOptions.Singleline);

            if (withoutEmptyLines)
            {
                // Removes one leading whitespace character per line. For a blank CRLF line, this
                // strips the CR and LF together as one match, dropping empty lines. Indented
                // lines lose only one character.
                modifiedText = Regex.Replace(modifiedText, @"^(?:\r\n|\s)", "", RegexOptions.Multiline);
            }

            return modifiedText;
        }

        public static class ContentAttributesReader
        {
            /// <summary>
            /// A plain name with no '.' or ':' tries the file named by resource 15274 and then
            /// global_attributes.att. A dotted name tries only the global file. A name with ':'
            /// tries standard, template, your_attributes and default_attributes in turn. For
            /// example, A.B skips the first file, and X:Y skips the first two.
            /// </summary>
            public static TargetTypes GetTargetType(string name)
            {
                TargetTypes targetType = TargetTypes.NOT_EXIST;

                string modelPath = string.Empty;
                TeklaStructuresSettings.GetAdvancedOption("XS_MODEL_PATH", ref modelPath);

                // File names passed to ReadFile begin with a backslash, because ReadFile joins
                // path and name by plain concatenation.
                modelPath += @"\Attributes";

                if (!name.Contains(".") && !name.Contains(":"))
                {
                    targetType = ProcessText(
                        UserFileReader.GetTextWithoutComments(
                            ReadFile(modelPath, ResourceStrings.GetString(15274)), true), name);
                }

                // Only the global file is also filtered through ReadContents, which keeps just its
                // condition lines.
                if (targetType == TargetTypes.NOT_EXIST && !name.Contains(":"))
                {
                    // Global
                    targetType = ProcessText(
                        ReadContents(
                            UserFileReader.GetTextWithoutComments(
                                ReadFile(modelPath, "\\global_attributes.att"), true)), name);
                }

                if (targetType == TargetTypes.NOT_EXIST && name.Contains(":"))
                {
                    // Standard
                    targetType = ProcessText(
                        UserFileReader.GetTextWithoutComments(
                            ReadFile(modelPath, "\\standard_attributes.att"), true), name);
                    if (targetType == TargetTypes.NOT_EXIST)
                    {
                        // Template
                        targetType = ProcessText(
                            UserFileReader.GetTextWithoutComments(
                                ReadFile(modelPath, "\\template_attributes.att"), true), name);
                        if (targetType == TargetTypes.NOT_EXIST)
                        {
                            targetType = ProcessText(
                                UserFileReader.GetTextWithoutComments(
                                    ReadFile(modelPath, "\\User_Configuration_Files\\template_attribute_files\\your_attributes.att"), true), name);
                            if (targetType == TargetTypes.NOT_EXIST)
                            {
                                targetType = ProcessText(
                                    UserFileReader.GetTextWithoutComments(
                                        ReadFile(modelPath, "\\User_Configuration_Files\\template_attribute_files\\default_attributes.att"), true), name);
                            }
                        }
                    }
                }

                return targetType;
            }

            static TargetTypes ProcessText(string innerText, string name)
            {
                // When the name contains the resource separator and its full form appears in the
                // file's IF block, only the part after the last separator is looked up. Otherwise
                // the full name is used.
                if (name.Contains(ResourceStrings.GetString(15573)))
                {
                    if (ContainsAttribute(innerText, name))
                    {
                        string[] nameParts = name.Split(new string[] { ResourceStrings.GetString(15573) }, StringSplitOptions.None);
                        name = nameParts[nameParts.Length - 1];
                    }
                }

                return ConvertToType(GetTargetTypeFromLine(innerText, name));
            }

            /// <summary>
            /// Keeps only lines containing IF, ELSE or resource string 15593. A kept line that also
            /// contains resource string 15608 loses its quoted part: a"b"c splits into three parts
            /// and becomes ac, and a"b splits into two and becomes a. Any other number of parts
            /// drops the line.
            /// </summary>
            static string ReadContents(string text)
            {
                StringBuilder output = new StringBuilder();

                string[] lines = text.Split(
                    new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var line in lines)
                {
                    if (line.Contains("IF") || line.Contains(ResourceStrings.GetString(15593)) || line.Contains("ELSE"))
                    {
                        if (line.Contains(ResourceStrings.GetString(15608)))
                        {
                            string[] splitContent = line.Split('\"');
                            if (splitContent.Length == 3)
                            {
                                output.Append(splitContent[0]);
                                output.Append(splitContent[2]);
                                output.Append(System.Environment.NewLine);
                            }
                            else if (splitContent.Length == 2)
                            {
                                output.Append(splitContent[0]);
                                output.Append(System.Environment.NewLine);
                            }
                        }
                        else
                        {
                            output.Append(line);
                            output.Append(System.Environment.NewLine);
                        }
                    }
                }

                return output.ToString();
            }

            /// <summary>
            /// Scans from the first line containing resource string 15593 up to the first line
            /// containing ELSE, and reports whether any line's third IF/THEN part equals the name
            /// exactly. An ELSE line met before the start also ends the scan. Parts keep their
            /// surrounding spaces, so the comparison includes them.
            /// </summary>
            static bool ContainsAttribute(string lines, string name)
            {
                bool match = false;
                bool first = false;
                foreach (var line in lines.Split(new string[] { System.Environment.NewLine },
                           StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.Contains(ResourceStrings.GetString(15593)))
                    {
                        first = true;
                    }

                    if (first && !line.Contains("ELSE"))
                    {
                        string[] splittedLine = line.Split(new string[] { "IF", "THEN" }, StringSplitOptions.RemoveEmptyEntries);
                        if (splittedLine.Length >= 3 && splittedLine[2].Equals(name))
                        {
                            match = true;
                            break;
                        }
                    }
                    else if (line.Contains("ELSE"))
                    {
                        break;
                    }
                }

                return match;
            }

            /// <summary>
            /// Returns the second IF/THEN part of the first line whose first part equals the name,
            /// or NOT_EXIST if there is none. Scanning stops at a line whose first part is resource
            /// string 15593. Split treats IF and THEN anywhere in the line as separators, even
            /// inside words.
            /// </summary>
            static string GetTargetTypeFromLine(string lines, string name)
            {
                string targetTypeString = "NOT_EXIST";
                string[] inputStrings = lines.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var item in inputStrings)
                {
                    string[] output = item.Split(new string[] { "IF", "THEN" }, StringSplitOptions.RemoveEmptyEntries);
                    if (output[0].Equals(name))
                    {
                        targetTypeString = output[1];
                        break;
                    }

                    if (output[0].Equals(ResourceStrings.GetString(15593)))
                    {
                        break;
                    }
                }

                return targetTypeString;
            }

            /// <summary>
            /// Only TEXT, INTEGER, DOUBLE and NOT_EXIST are recognized exactly. Any other string,
            /// including one with different case or surrounding spaces, maps to STRING. DATE is
            /// never produced here, so GetTargetType never returns it.
            /// </summary>
            static TargetTypes ConvertToType(string input)
            {
                TargetTypes types = TargetTypes.STRING;
                switch (input)
                {
                    case "TEXT":
                        types = TargetTypes.STRING;
                        break;
                    case "INTEGER":
                        types = TargetTypes.INTEGER;
                        break;
                    case "DOUBLE":
                        types = TargetTypes.DOUBLE;
                        break;
                    case "NOT_EXIST":
                        types = TargetTypes.NOT_EXIST;
                        break;
                    default:
                        break;
                }

                return types;
            }

            /// <summary>
            /// Any failure, such as a missing file, yields an empty string, so the caller finds
            /// nothing and gets NOT_EXIST.
            /// </summary>
            static string ReadFile(string path, string fileName)
            {
                string readText = string.Empty;
                try
                {
                    using (StreamReader sr = new StreamReader(path + fileName))
                    {
                        readText = sr.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                }

                return readText;
            }
        }

        /// <summary>
        /// Type codes shared with the dialogs. NOT_EXIST means no searched file defined the name.
        /// </summary>
        public enum TargetTypes
        {
            STRING,
            INTEGER,
            DOUBLE,
            DATE,
            NOT_EXIST
        }
    }
}
