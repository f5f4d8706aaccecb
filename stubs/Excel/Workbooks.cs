// Stand-in for Microsoft Excel's interop library: the open workbooks; a workbook is a list of worksheets,
// read from and saved as a real .xlsx workbook through the package EPPlus.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbook Active { get { return open.Count == 0 ? null : open[open.Count - 1]; } }

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            book.Sheets.Add(new _Worksheet(book) { Name = "Sheet1" });
            open.Add(book);
            return book;
        }

        public Workbook Open(string Filename)
        {
            Workbook book = new Workbook();
            using (ExcelPackage package = new ExcelPackage(new FileInfo(Filename)))
                foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                {
                    _Worksheet sheet = new _Worksheet(book) { Name = worksheet.Name };
                    if (worksheet.Dimension != null)
                        for (int r = worksheet.Dimension.Start.Row; r <= worksheet.Dimension.End.Row; r++)
                            for (int c = worksheet.Dimension.Start.Column; c <= worksheet.Dimension.End.Column; c++)
                                sheet.SetValue(r, c, worksheet.Cells[r, c].Value);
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

        public Sheets Worksheets { get { return new Sheets(Sheets); } }

        internal void SaveAs(string fileName)
        {
            // Excel adds the extension of its default format when the name has none.
            if (Path.GetExtension(fileName).Length == 0)
                fileName += ".xlsx";
            File.Delete(fileName);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(fileName)))
            {
                for (int i = 0; i < Sheets.Count; i++)
                    Sheets[i].WriteTo(package.Workbook.Worksheets.Add("Sheet" + (i + 1)));
                package.Save();
            }
        }
    }
}
