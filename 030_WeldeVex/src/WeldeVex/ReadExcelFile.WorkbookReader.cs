using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Office.Interop.Excel;

namespace WeldeVex
{
    public partial class ReadExcelFile
    {
        #region read the datasource

        /// <summary>
        /// Opens the workbook and reads up to sheetCount sheets into liExcelInput: one list per sheet,
        /// one list per row, one text per cell counted from column A (an empty cell is an empty text).
        /// Each row ends at its last filled cell and rows without any filled cell are left out.
        /// </summary>
        /// <param name="path">Path to the Excel file</param>
        private void FileInRead(string path)
        {
            liExcelInput = new List<List<List<string>>>();
            Application excelApp = new Application();
            try
            {
                Workbook book = excelApp.Workbooks.Open(path);
                for (int s = 1; s <= book.Worksheets.Count && s <= sheetCount; s++)
                {
                    liExcelInput.Add(SheetRows((_Worksheet)book.Worksheets[s]));
                }
            }
            finally
            {
                excelApp.Quit();
            }
        }

        /// <summary>
        /// A sheet's rows, one text per cell counted from column A (an empty cell is an empty text); each row ends at
        /// its last filled cell and rows without any filled cell are left out.
        /// </summary>
        public static List<List<string>> SheetRows(_Worksheet sheet)
        {
            Range used = sheet.UsedRange;
            int lastRow = used.Row + used.Rows.Count - 1;
            int lastColumn = used.Column + used.Columns.Count - 1;
            List<List<string>> rows = new List<List<string>>();
            for (int r = 1; r <= lastRow; r++)
            {
                List<string> row = new List<string>();
                for (int c = 1; c <= lastColumn; c++)
                {
                    object value = ((Range)sheet.Cells[r, c]).Value2;
                    row.Add(value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                //drop the empty cells after the last value of the row
                while (row.Count > 0 && row[row.Count - 1].Length == 0)
                {
                    row.RemoveAt(row.Count - 1);
                }
                if (row.Count > 0)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        #endregion
    }
}
