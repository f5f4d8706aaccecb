/*
 * Works out which value type (string, integer, double or date) a named user-defined attribute
 * holds by reading Tekla Structures definition files. GetTextWithoutComments strips comments from
 * the raw file text before either reader splits it into lines. ContentAttributesGlobalReader reads
 * ObjectsContentAttributesGlobal.inp in the advanced environment folder. ObjectsInpReader walks a
 * fixed chain of folders, each with its own objects.inp, and stops at the first one that defines
 * the attribute. Both readers turn a missing or unreadable file into empty text, so the lookup
 * then falls back to STRING.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tekla.Structures.Model;
using System.IO;
using static Tekla.Structures.TeklaStructures;
using Tekla.Structures;

namespace CS_Part_UDA_Into_Drawing_List_ML018
{
    public static class UserFileReader
    {
        /// <summary>
        /// DATE is produced only by ObjectsInpReader, and INTEGER only by
        /// ContentAttributesGlobalReader.
        /// </summary>
        public enum TargetTypes { STRING, INTEGER, DOUBLE, DATE };

        //***********************************************************************************************************************
        public static string GetTextWithoutComments(string text, bool withoutEmptyLines = false)
        {
            // Quoted text is one of the regex alternatives, so a comment marker inside quotes is
            // matched as part of the quote and kept. Singleline lets a block comment span several
            // lines.
            string str = String.Empty;
            // Delete comments and empty lines
            str = Regex.Replace(text, @"/""(.*?)""""/|("".*?"")|(//[^\r\n]*)|(/\*.*?\*/)", 
                delegate(Match match)
                {
                    // Block comments vanish entirely, while a line comment is replaced by a
                    // newline. Every other match, such as a quoted string, is returned unchanged.
                    if (match.Value.StartsWith("/*"))
                        return (""); //  muliline comments   /* my comment */ 
                    else if(match.Value.StartsWith("//"))  // single line comments     // my comment    $
                        return Environment.NewLine;
                    else return match.Value;
                }
                , RegexOptions.Singleline);
            
            // Delete empty lines
            if(withoutEmptyLines)
                str = Regex.Replace(str, @"^\s*$\n", "", RegexOptions.Multiline);

            // When withoutEmptyLines is set, the Multiline pass above makes ^ and $ match at each
            // line, so whitespace-only lines, including those left by removed line comments, are
            // dropped with their line break.
            return str;
        }


        //***********************************************************************************************************************
        public static class ContentAttributesGlobalReader
        {
            //***********************************************************************************************************************
            public static TargetTypes GetTargetType(string Name)
            {
                // Reads ObjectsContentAttributesGlobal.inp from the folder named by
                // XS_ADVANCED_ENVIRONMENT and maps the entry for Name. A missing file or entry
                // yields STRING.
                string envFilePath = String.Empty;

                // Check Env file for override
                envFilePath = String.Empty;
                TeklaStructuresSettings.GetAdvancedOption("XS_ADVANCED_ENVIRONMENT", ref envFilePath);
                envFilePath += @"\ObjectsContentAttributesGlobal.inp";
                string content = UserFileReader.GetTextWithoutComments(getFile(envFilePath), true);


                return getTargetType(getValue(Name, content));
            }

            //***********************************************************************************************************************
            private static string getValue(string UDAName, string content)
            {
                // NONE is the not-found marker, which getTargetType maps to STRING.
                string content_part = "NONE";
                
                // Next level
                foreach (string max_row in content.Split(new string[] { Environment.NewLine }
                                            , StringSplitOptions.RemoveEmptyEntries))
                {
                    // Split row to items by brackets
                    string[] row = max_row.Split(new string[] { "(" }, StringSplitOptions.RemoveEmptyEntries);
                    
                    // Each line is split at every '(' with empty pieces dropped, so row[0] is the
                    // text before the first bracket and row[1] is the text between the first and
                    // second. The first line whose leading text equals UDAName exactly wins.
                    if (row[0].Equals(UDAName))
                    {
                        content_part = row[1];
                        break;
                    }
                    
                    // A line whose text before the first bracket is just & ends the search, so
                    // entries below it are never looked at.
                    if (row[0].Equals("&"))  // General comments for all following lines 
                    {
                        break;
                    }
                }
                
                return content_part;
            }

            //***********************************************************************************************************************
            private static string getFile(string path)
            {
                // Any exception from opening or reading, such as a missing file, is swallowed and
                // leaves the result empty, which later resolves to STRING.
                string fileContent = String.Empty;

                try
                {
                    using (StreamReader sr = new StreamReader(path))
                    {
                        fileContent = sr.ReadToEnd();
                    }
                }
                catch (Exception exp)
                {
                    exp.ToString();
                }

                return fileContent;
            }

            //***********************************************************************************************************************
            private static TargetTypes getTargetType(string str)
            {
                // Only the exact texts INTEGER and DOUBLE give a numeric type; NONE and any other
                // text give STRING.
                switch (str)
                {
                    case "NONE":
                        return TargetTypes.STRING;

                    case "INTEGER":
                        return TargetTypes.INTEGER;

                    case "DOUBLE":
                        return TargetTypes.DOUBLE;

                    default:
                        return TargetTypes.STRING;
                }
            }

        }



        //***********************************************************************************************************************
        public static class ObjectsInpReader
        {
            /// <summary>
            /// Searches objects.inp in the model folder, then the XS_FIRM folder, the
            /// XS_ENVIRONMENT folder, the folder holding standard.ufc, and finally
            /// TEKLA_STRUCTURES_MODEL_PATH plus \inp. The first file that defines UDAName decides,
            /// so earlier folders override later ones. Returns false, with targetType set to
            /// STRING, when none does.
            /// </summary>
            public static bool GetTargetType(string UDAName, out TargetTypes targetType)
            {
                string envFilePath = String.Empty;
                Model model = new Model();
                ModelInfo modelInfo = model.GetInfo();
                
                // getFile appends \objects.inp itself, so each step passes only a folder.
                string content = UserFileReader.GetTextWithoutComments(getFile(modelInfo.ModelPath), true);
                if (checkContent(UDAName, content, out targetType))
                    return true;

                // Check Env file for override
                envFilePath = String.Empty;
                TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref envFilePath);
                content = UserFileReader.GetTextWithoutComments(getFile(envFilePath), true);
                if (checkContent(UDAName, content, out targetType))
                    return true;

                envFilePath = String.Empty;
                TeklaStructuresSettings.GetAdvancedOption("XS_ENVIRONMENT", ref envFilePath);
                content = UserFileReader.GetTextWithoutComments(getFile(envFilePath), true);
                if (checkContent(UDAName, content, out targetType))
                    return true;

                envFilePath = String.Empty;
                // Only the folder of the resolved standard.ufc is kept, because getFile adds the
                // file name.
                envFilePath = new TeklaStructuresFiles(modelInfo.ModelPath).GetAttributeFile("standard.ufc").DirectoryName;
                content = UserFileReader.GetTextWithoutComments(getFile(envFilePath), true);
                if (checkContent(UDAName, content, out targetType))
                    return true;

                envFilePath = String.Empty;
                TeklaStructuresSettings.GetAdvancedOption("TEKLA_STRUCTURES_MODEL_PATH", ref envFilePath);
                envFilePath += "\\inp";
                content = UserFileReader.GetTextWithoutComments(getFile(envFilePath), true);
                if (checkContent(UDAName, content, out targetType))
                    return true;
                
                return false;
            }

            //***********************************************************************************************************************
            private static bool checkContent(string UDAName, string content, out TargetTypes targetType)
            {
                // Next level
                foreach (string max_row in content.Split(new string[] { Environment.NewLine }, 
                                                StringSplitOptions.RemoveEmptyEntries))
                {
                    // Split row to items by brackets
                    string[] row = max_row.Split(new char[] { '(' }, 2,
                                        StringSplitOptions.RemoveEmptyEntries);
                    // Each line is cut at its first '(' only, so row[1] keeps all later brackets.
                    // Any ... is removed from the keyword before it is compared with UDA or UDAD.
                    row[0] = row[0].Replace(@"...", string.Empty);
                    if(row[0].Equals(@"UDAD") || row[0].Equals(@"UDA"))
                    {
                        string[] row_part_1 = row[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        // The first comma-separated field after the bracket must equal UDAName
                        // exactly, quotes and spaces included.
                        if(row_part_1[0].Equals(UDAName))
                        {
                            // The remainder is split at )( and the third piece names the type. For
                            // example, UDA(NAME,x)(y)(D)(z) gives row[1] NAME,x)(y)(D)(z), which
                            // splits into NAME,x, y, D and z), so the type text is D and the
                            // result is DATE.
                            string[] row_part_2 = row[1].Split(new string[] { @")(" },
                                            StringSplitOptions.RemoveEmptyEntries);
                            // A matching line with fewer than three pieces is passed over, and the
                            // search continues with later lines.
                            if(row_part_2.Length >= 3)
                            {
                                row_part_2[2] = row_part_2[2].Replace(@"...", string.Empty);
                                targetType = getTargetType(row_part_2[2]);

                                return true;
                            }
                                
                        }
                    }
                }
                
                // No line in this file matched; STRING is assigned so the out parameter is always
                // set.
                targetType = TargetTypes.STRING;
                
                return false;
            }

            //***********************************************************************************************************************
            private static string getFile(string path)
            {
                string fileContent = String.Empty;

                try
                {
                    // If the file is missing or unreadable, the text stays empty, checkContent
                    // finds nothing, and the search moves on to the next folder.
                    using (StreamReader sr = new StreamReader(path + @"\objects.inp"))
                    {
                        fileContent = sr.ReadToEnd();
                    }
                }
                catch (Exception exp)
                {
                    exp.ToString();
                }

                return fileContent;
            }

            //***********************************************************************************************************************
            private static TargetTypes getTargetType(string str)
            {
                // The match is case-sensitive. D maps to DATE, and the listed angle, elevation,
                // level and length names map to DOUBLE. T, F, the other listed names and every
                // unlisted text map to STRING.
                switch (str)
                {
                    case "T":
                        return TargetTypes.STRING;
                    case "F":
                        return TargetTypes.STRING;
                    case "D":
                        return TargetTypes.DATE;
                    case "ELEVATION":
                        return TargetTypes.DOUBLE;
                    case "X_ANGLE":
                        return TargetTypes.DOUBLE;
                    case "SHMX_X_ANGLE":
                        return TargetTypes.DOUBLE;
                    case "SLOPE":
                        return TargetTypes.DOUBLE;
                    case "SPECIFIC_ROTATION_X":
                        return TargetTypes.DOUBLE;
                    case "espec":
                        return TargetTypes.DOUBLE;
                    case "SPECIFIC_ROTATION_Y":
                        return TargetTypes.DOUBLE;
                    case "SPECIFIC_ROTATION_Z":
                        return TargetTypes.DOUBLE;
                    case "ZONE":
                        return TargetTypes.STRING;
                    case "ELEV_SPEC":
                        return TargetTypes.DOUBLE;
                    case "HASFINISH":
                        return TargetTypes.STRING;
                    case "CSFINISH":
                        return TargetTypes.STRING;
                    case "RIGHT_OP":
                        return TargetTypes.STRING;
                    case "BUILDING":
                        return TargetTypes.STRING;
                    case "LEVEL":
                        return TargetTypes.DOUBLE;
                    case "LENGTH":
                        return TargetTypes.DOUBLE;
                    case "HEIGHT_SPEC":
                        return TargetTypes.DOUBLE;
                    case "LENGHT_SPEC":
                        return TargetTypes.DOUBLE;
                    default:
                        return TargetTypes.STRING;
                }
            }
        }
    }
}
