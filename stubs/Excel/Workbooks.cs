// Stand-in for Microsoft Excel's interop library: the open workbooks; a workbook is a list of worksheets
// and is saved as plain tab-separated text, one block per sheet (blocks split by a form-feed line).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbook Active { get { return open.Count == 0 ? null : open[open.Count - 1]; } }

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            book.Sheets.Add(new _Worksheet(book));
            open.Add(book);
            return book;
        }

        public Workbook Open(string Filename)
        {
            Workbook book = new Workbook();
            foreach (string block in File.ReadAllText(Filename).Split(new[] { "\f\n" }, System.StringSplitOptions.None))
            {
                _Worksheet sheet = new _Worksheet(book);
                string[] lines = block.TrimEnd('\n').Split('\n');
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] fields = lines[r].Split('\t');
                    for (int c = 0; c < fields.Length; c++)
                        if (fields[c].Length > 0)
                            sheet.SetValue(r + 1, c + 1, fields[c]);
                }
                book.Sheets.Add(sheet);
            }
            open.Add(book);
            return book;
        }

        internal void Close()
        {
            open.Clear();
        }
    }

    public class Workbook
    {
        internal readonly List<_Worksheet> Sheets = new List<_Worksheet>();

        internal void SaveAs(string fileName)
        {
            // Excel adds the extension of its default format when the name has none.
            if (Path.GetExtension(fileName).Length == 0)
                fileName += ".xlsx";
            File.WriteAllText(fileName, string.Join("\f\n", Sheets.Select(s => s.ToText())));
        }
    }
}
