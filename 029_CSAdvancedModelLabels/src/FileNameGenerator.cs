/*
 * Builds an export file name for one Tekla part from a mask string of entries, each holding a
 * button tag, a text and a length field. GetExportFileName splits the mask with SplitParts, turns
 * "null" fields into empty text or the 32767 default length, and resolves a numeric length field
 * through FileNameForm.cLength. Each entry goes to GetText, which yields a report property of the
 * part, the entry's own text or a fixed separator, with '/' removed and cut to the length. The
 * pieces are joined in mask order, using the part and mask set in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;

namespace CS_Advanced_Model_Labels
{
    public class FileNameGenerator
    {
        private Part part = null;
        /// <summary>
        /// An empty or null mask gives an empty file name.
        /// </summary>
        private string fileNameMaskParts = string.Empty;
        private int counter;

        public FileNameGenerator(Part part, string fileNameMaskPartsString, int counter)
        {
            this.part = part;
            this.fileNameMaskParts = fileNameMaskPartsString;
            this.counter = counter;
        }
        /// <summary>
        /// Returns the first run of digits, or an empty string when there is none; for example
        /// "len12x34" gives "12".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            return Regex.Match(subjectString, @"\d+").Value;
        }

        //UDA = User Defined Attribute
        private string GetUnknownProjectUDA(String UDAName, Tekla.Structures.Model.ProjectInfo project)
        {
            // Looks the name up in the string, then integer, then double user properties, so a
            // name found in more than one table takes its string value, and a name in none gives
            // an empty string.
            Hashtable[] hashTableUDA = new Hashtable[3];
            hashTableUDA[0] = new Hashtable();
            hashTableUDA[1] = new Hashtable();
            hashTableUDA[2] = new Hashtable();

            project.GetStringUserProperties(ref hashTableUDA[0]);
            project.GetIntegerUserProperties(ref hashTableUDA[1]);
            project.GetDoubleUserProperties(ref hashTableUDA[2]);

            if (hashTableUDA[0].ContainsKey(UDAName))
            {
                return (string)hashTableUDA[0][UDAName];

            }
            else if (hashTableUDA[1].ContainsKey(UDAName))
            {
                return hashTableUDA[1][UDAName].ToString();

            }
            else if (hashTableUDA[2].ContainsKey(UDAName))
            {
                return hashTableUDA[2][UDAName].ToString();

            }
            else return "";
        }

        /// <summary>
        /// Produces one piece of the name for a button tag; an unknown tag leaves the piece empty,
        /// and any exception returns the text "error" in its place.
        /// </summary>
        private string GetText(Part part, string button, string infoText, int length)
        {
            try
            {
                string tmp = string.Empty;
                int tmpInt = 0;
            switch (button)
                {
                    case "btnAssPosition":
                        part.GetReportProperty("ASSEMBLY_POS", ref tmp);
                        break;
                    case "btnPartPosition":
                        part.GetReportProperty("PART_POS", ref tmp);
                        break;
                    case "btnTemplate":
                        Hashtable values = new Hashtable();
                        values.Clear();
                        ArrayList list = new ArrayList();
                        list.Add(infoText);

                        // Asks for the single property named by the entry's text under all three
                        // type lists; a double is rounded to a whole number and written with
                        // invariant culture, so 123.6 becomes "124", and other types use ToString.
                        part.GetAllReportProperties(list, list, list, ref values);
                        if (values.Count > 0)
                        {
                            if (values[infoText].GetType() == typeof(double))
                            {
                                tmp = System.Math.Round((double)values[infoText]).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                tmp = values[infoText].ToString();
                            }
                        }
                        break;
                    case "btnPhase":
                        this.part.GetReportProperty("PHASE", ref tmpInt);
                        tmp = tmpInt.ToString();
                        break;
                    case "btnText":
                        tmp = infoText;
                        break;
                    case "btnDash":
                        tmp = "-";
                        break;
                    case "btnComma":
                        tmp = ",";
                        break;
                    case "btnUnderline":
                        tmp = "_";
                        break;
                }
                // Slashes are dropped before truncation, so the limit counts the characters that
                // remain; "A/B12" with length 3 becomes "AB1".
                tmp = tmp.Replace("/", "");
                if (tmp.Length > length) { return tmp.Substring(0, length); }
                else return tmp;
            }
            catch
            {
                return "error";
            }

        }

        /// <summary>
        /// Splits a parts string into its entries, each as its three fields (tag, text, length). An entry ends only at a
        /// ';' that follows a third field and starts a new button tag, and its text runs from the first to the last ',',
        /// so a ';' or ',' typed into a text box stays in that text.
        /// </summary>
        internal static List<List<string>> SplitParts(string parts)
        {
            List<List<string>> entries = new List<List<string>>();
            // The lookbehind needs ",null" or an integer length before the ';' and the lookahead
            // needs the button prefix after it, so only such a ';' ends an entry.
            foreach (string entry in Regex.Split(parts, @"(?<=,(?:null|-?\d+));(?=" + FileNameForm.cPrefixButton + ")"))
            {
                int firstComma = entry.IndexOf(',');
                int lastComma = entry.LastIndexOf(',');
                // The entry "X,a,b,2" gives tag "X", text "a,b" and length "2".
                entries.Add(new List<string> { entry.Substring(0, firstComma), entry.Substring(firstComma + 1, lastComma - firstComma - 1), entry.Substring(lastComma + 1) });
            }
            return entries;
        }

        public string GetExportFileName()
        {
            StringBuilder fileName = new StringBuilder();
            fileName.Clear();
            if (!string.IsNullOrEmpty(fileNameMaskParts))
            {
                //seperate parts into type and info and length
                foreach (List<string> typeInfoLenght in SplitParts(fileNameMaskParts))
                {
                    // "null" marks an empty field, so the tag or text becomes empty.
                    string type = typeInfoLenght[0].Equals("null") ? string.Empty : typeInfoLenght[0];
                    string info = typeInfoLenght[1].Equals("null") ? string.Empty : typeInfoLenght[1];
                    int length = 0;
                    if (typeInfoLenght[2].Equals("null")) // no text -> length is max length
                    {
                        // 32767 acts as no practical limit, since GetText only cuts text longer
                        // than the length.
                        length = 32767;
                    }
                    else
                    {
                        string stringLength = ExtractNumber(typeInfoLenght[2]);
                        if (string.IsNullOrEmpty(stringLength))
                        {
                            length = 32767;
                        }
                        else
                        {
                            // The length field holds an index into FileNameForm.cLength, and the
                            // first digits of that entry give the limit; field "2" reads
                            // cLength[2], and an entry with no digits falls back to 32767.
                            length = string.IsNullOrEmpty(ExtractNumber(FileNameForm.cLength[int.Parse(stringLength)])) ? 32767 : int.Parse(ExtractNumber(FileNameForm.cLength[int.Parse(stringLength)]));
                        }
                    }

                    string outString = GetText(this.part, type, info, length);
                    // Pieces are appended in mask order with nothing between them, so dashes,
                    // commas or underlines appear only through their own entries.
                    fileName.Append(outString);
                }
            }
            return fileName.ToString();
        }
    }
}
