/*
 * Builds an export file name for a single Tekla model part from a stored mask string, following
 * the same steps as FileNameGenerator but reading report properties from the part.
 * GetExportFileName splits the mask into items, works out each item's length, and calls GetText,
 * which returns the part's positions, phase or a template value, project data, the counter or a
 * literal. Slashes are removed and the text is cut to length before the pieces are appended in
 * mask order.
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
    
    public class FileNameGeneratorPart
    {
        /// <summary>
        /// Source of the position, phase and template values; unlike the assembly variant, phase is
        /// read from this part directly.
        /// </summary>
        private Part part;
        private string fileNameMaskParts = string.Empty;
        /// <summary>
        /// Set once in the constructor, so every "btnCounter" item produced by this instance shows
        /// the same value.
        /// </summary>
        private int counter;


        public FileNameGeneratorPart(Part part, string fileNameMaskPartsString, int counter)
        {
            this.part = part;
            this.fileNameMaskParts = fileNameMaskPartsString;
            this.counter = counter;
        }

        /// <summary>
        /// First digit run of the input, or an empty string when it holds no digits, e.g. "cmb07x"
        /// gives "07".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            var number = Regex.Match(subjectString, @"\d+").Value;
            return number;
        }
        
        /// <summary>
        /// Resolves a project user property by name across the string, integer and double tables
        /// and returns an empty string when none has it.
        /// </summary>
        private string GetUnknownProjectUDA(string UDAName, ProjectInfo project)
        {
            var project_props = new Hashtable[3];
            project_props[0] = new Hashtable();
            project_props[1] = new Hashtable();
            project_props[2] = new Hashtable();
            project.GetStringUserProperties(ref project_props[0]);
            project.GetIntegerUserProperties(ref project_props[1]);
            project.GetDoubleUserProperties(ref project_props[2]);

            // Lookup order is string, then integer, then double, so the first table containing the
            // name decides the result.
            if (project_props[0].ContainsKey(UDAName))
                return (string)project_props[0][UDAName];
            else if (project_props[1].ContainsKey(UDAName))
                return project_props[1][UDAName].ToString();
            else if (project_props[2].ContainsKey(UDAName))
                return project_props[2][UDAName].ToString();
            else return "";
        }
        
        /// <summary>
        /// Turns one mask item into text; an unrecognised or empty button hits the default case and
        /// yields an empty string.
        /// </summary>
        private string GetText(Part part, string button, string infoText, int length)
        {
            string result = string.Empty;
            int phase = 0;          
            
            switch (button)
            {
                case "btnProjectName":
                    result = Form1.model.GetProjectInfo().Name;
                    break;
                case "btnAssPosition":
                    part.GetReportProperty("ASSEMBLY_POS", ref result);
                    break;
                case "btnCUPosition":
                    // The cast unit position is reached through the part's CAST_UNIT relation, and
                    // the assembly position is read on the part itself.
                    part.GetReportProperty("CAST_UNIT.CAST_UNIT_POS", ref result);
                    break;
                case "btnPartPosition":
                    part.GetReportProperty("PART_POS", ref result);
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
                    // One list is passed for all three type lists, so a single template attribute
                    // is found whether it is a string, double or integer.
                    part.GetAllReportProperties(input, input, input, ref hashtable);
                    if (hashtable.Count > 0)
                    {
                        if (hashtable[infoText].GetType() == typeof(double))
                        {
                            // Doubles are rounded to the nearest integer with ties to even (4.5
                            // gives 4) and printed with the invariant culture, so no decimal
                            // separator appears.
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
                    part.GetReportProperty("PHASE", ref phase);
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

            // Slash removal happens before truncation, so "12/34" with length 3 becomes "123".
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
        /// Example: mask "btnPartPosition,null,null;btnUnderline,null,null;btnText,REV,null" for
        /// part position "P/7" gives "P7_REV"; an empty or null mask gives "".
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
                    // Fields are read by index 0 to 2, so every item must have three
                    // comma-separated fields; a comma inside the text would shift them.
                    List<string> oneNamePartList = item.Split(',').ToList();

                    string button = oneNamePartList[0].Equals("null") ? string.Empty : oneNamePartList[0];
                    string txtInfo = oneNamePartList[1].Equals("null") ? string.Empty : oneNamePartList[1];
                    // Length is null 32767
                    int length = 0;

                    // Without a usable length token, the 32767 cap means the text is effectively
                    // never cut.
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
                            // The token's digits index FileNameForm.cLength, and that entry's
                            // first digit run is parsed as the maximum length; an entry with no
                            // digits gives 32767.
                            length = string.IsNullOrEmpty(ExtractNumber(FileNameForm.cLength[int.Parse(cLenNum)])) ? 32767 : int.Parse(ExtractNumber(FileNameForm.cLength[int.Parse(cLenNum)]));
                        }                        
                    }
                    
                    string result = GetText(this.part, button, txtInfo, length);

                    // Nothing is inserted between pieces; only the dash, comma and underline items
                    // add separators.
                    nameResult.Append(result);                                    
                }         
            }
            
            return nameResult.ToString();
        }
    }
}
