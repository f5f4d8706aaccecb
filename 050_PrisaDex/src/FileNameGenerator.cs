/*
 * Builds an export file name for one Tekla model assembly from a stored mask string.
 * GetExportFileName splits the mask into items, works out a maximum length for each, and asks
 * GetText for that item's text. GetText reads the text from the assembly's report properties, the
 * project info in Form1.model, project user properties, the counter or a literal. Each item's text
 * has its slashes removed and is cut to length before the pieces are joined in mask order. The
 * assembly, mask and counter are fixed at construction, so repeated calls give the same name while
 * the model is unchanged.
 */
namespace PrisaDex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Model;
    
    public class FileNameGenerator
    {
        /// <summary>
        /// Source of the position, phase and template values; phase is read from its main part, not
        /// from the assembly itself.
        /// </summary>
        private Assembly assembly;
        /// <summary>
        /// Mask in the form "button,text,length;button,text,length;..." where any field may be the
        /// literal "null".
        /// </summary>
        private string fileNameMaskParts = string.Empty;
        /// <summary>
        /// Fixed for the lifetime of the instance, so every "btnCounter" item in the mask renders
        /// the same number.
        /// </summary>
        private int counter;


        public FileNameGenerator(Assembly assembly, string fileNameMaskPartsString, int counter)
        {
            this.assembly = assembly;
            this.fileNameMaskParts = fileNameMaskPartsString;
            this.counter = counter;
        }

        /// <summary>
        /// Returns the first run of digits, or an empty string when there is none, e.g. "len12a3"
        /// gives "12".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            var number = Regex.Match(subjectString, @"\d+").Value;
            return number;
        }
        
        /// <summary>
        /// Looks up a project user property by name whatever its stored type and returns it as
        /// text, or an empty string when no property has that name.
        /// </summary>
        private string GetUnknownProjectUDA(string UDAName, ProjectInfo project)
        {
            Hashtable[] project_props = new Hashtable[3];
            project_props[0] = new Hashtable();
            project_props[1] = new Hashtable();
            project_props[2] = new Hashtable();
            project.GetStringUserProperties(ref project_props[0]);
            project.GetIntegerUserProperties(ref project_props[1]);
            project.GetDoubleUserProperties(ref project_props[2]);

            // String properties are checked first, then integer, then double, so when a name
            // appears in more than one table the string value wins.
            if (project_props[0].ContainsKey(UDAName))
                return (string)project_props[0][UDAName];
            else if (project_props[1].ContainsKey(UDAName))
                return project_props[1][UDAName].ToString();
            else if (project_props[2].ContainsKey(UDAName))
                return project_props[2][UDAName].ToString();
            else return "";
        }
        
        /// <summary>
        /// Maps a mask item's button name to its text; an unknown or empty button falls through to
        /// the default case and yields an empty string, which still passes through the slash
        /// removal and length cut.
        /// </summary>
        private string GetText(Assembly assembly, string button, string infoText, int length)
        {
            string result = string.Empty;
            int phase = 0;          
            
            switch (button)
            {
                case "btnProjectName":
                    result = Form1.model.GetProjectInfo().Name;
                    break;
                case "btnAssPosition":
                    assembly.GetReportProperty("ASSEMBLY_POS", ref result);
                    break;
                case "btnCUPosition":
                    assembly.GetReportProperty("CAST_UNIT_POS", ref result);
                    break;
                case "btnPartPosition":
                    assembly.GetReportProperty("MAINPART.PART_POS", ref result);
                    break;
                case "btnCounter":
                    result = counter.ToString();
                    break;
                case "btnProjectUDA":
                    result = GetUnknownProjectUDA(infoText, Form1.model.GetProjectInfo());
                    break;
                case "btnTemplate":
                    Hashtable hashtable = new Hashtable();
                    hashtable.Clear();
                    ArrayList input = new ArrayList();
                    input.Add(infoText);
                    // The same one-entry list is passed as the string, double and integer name
                    // lists, so the property is found whichever type the template attribute has.
                    assembly.GetAllReportProperties(input, input, input, ref hashtable);
                    if (hashtable.Count > 0)
                    {
                        // Doubles are rounded with Math.Round's default to-even rule (2.5 gives 2,
                        // 3.5 gives 4) and formatted culture-independently, so no decimal
                        // separator appears in the name.
                        if (hashtable[infoText].GetType() == typeof(double))
                        {
                            result = Math.Round((double)hashtable[infoText]).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            result = hashtable[infoText].ToString();
                        }
                    }
                    break;
                case "btnProjectNumber":
                    result = Form1.model.GetProjectInfo().ProjectNumber;
                    break;
                case "btnPhase":
                    assembly.GetMainPart().GetReportProperty("PHASE", ref phase);
                    result = (phase).ToString();
                    break;
                case "btnText":
                    result = infoText;
                    break;
                case "btnDash":
                    result = "-";
                    break;
                case "btnComma":
                    result = ",";
                    break;
                case "btnUnderline":
                    result = "_";
                    break;
                default:
                    break;
            }

            // Slashes are dropped before the length cut, so "A/B/C" with length 2 becomes "AB"
            // rather than "A/".
            result = result.Replace("/", "");

            if (result.Length > length)
            {
                return result.Substring(0, length);                
            }
            else
            {
                return result;
            }
            
        }
        
        /// <summary>
        /// Example: mask "btnProjectName,null,null;btnDash,null,null;btnCounter,null,null" with
        /// project name "ABC/1" and counter 5 gives "ABC1-5"; an empty mask gives an empty name.
        /// </summary>
        public string GetExportFileName()
        {
            StringBuilder nameResult = new StringBuilder();
            nameResult.Clear();
            
            if (!String.IsNullOrEmpty(this.fileNameMaskParts))
            {   
                List<string> fileNamePartsList = this.fileNameMaskParts.Split(';').ToList();

                foreach (string item in fileNamePartsList)
                {
                    // Each item needs at least three comma-separated fields because indexes 0 to 2
                    // are read; text containing a comma would shift the fields.
                    List<string> oneNamePartList = item.Split(',').ToList();

                    string button = oneNamePartList[0].Equals("null") ? string.Empty : oneNamePartList[0];
                    string txtInfo = oneNamePartList[1].Equals("null") ? string.Empty : oneNamePartList[1];
                    // Length is null 32767
                    int length = 0;

                    // A "null" length token, or one with no digits, sets a 32767-character cap, so
                    // the text is not shortened in practice.
                    if (oneNamePartList[2].Equals("null"))
                    {
                        length = 32767;
                    }
                    else
                    {
                        string cLenNum = ExtractNumber(oneNamePartList[2]);
                        if (string.IsNullOrEmpty(cLenNum))
                        {
                            length = 32767;
                        }
                        else
                        {
                            // The digits in the token select an entry in FileNameForm.cLength, and
                            // the first digit run in that entry becomes the length; an entry with
                            // no digits falls back to 32767.
                            length = string.IsNullOrEmpty(ExtractNumber(FileNameForm.cLength[int.Parse(cLenNum)])) ? 32767 : int.Parse(ExtractNumber(FileNameForm.cLength[int.Parse(cLenNum)]));
                        }                        
                    }

                    string result = GetText(this.assembly, button, txtInfo, length);

                    // Pieces are joined with no separator of their own; separators come only from
                    // the dash, comma and underline items.
                    nameResult.Append(result);                                    
                }         
            }
            
            return nameResult.ToString();
        }
    }
}
