using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using pelnovel;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    /// <summary>
    /// Reads the machines workbook through Excel: its sheet names (the machine combo) and its sheets' cells (the
    /// machine operations).
    /// </summary>
    public class ReadFile
    {
        private readonly PrivoRix _localization;

        public ReadFile(PrivoRix localization)
        {
            _localization = localization;
        }

        /// <summary>
        /// The workbook's sheet names in order; empty when the file cannot be read.
        /// </summary>
        public List<string> ReadSheetsNames(string path)
        {
            var names = new List<string>();
            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
                var book = excelApp.Workbooks.Open(path);
                for (var s = 1; s <= book.Worksheets.Count; s++)
                {
                    names.Add(((_Worksheet)book.Worksheets[s]).Name);
                }
            }
            catch (Exception)
            {
                names.Clear();
            }
            finally
            {
                excelApp.Quit();
            }
            return names;
        }

        /// <summary>
        /// Per sheet its rows, per row its cell texts from column A (empty cells are empty texts, the empty cells
        /// after a row's last value are dropped, empty rows are left out). Stops with what it has when the worker
        /// is asked to cancel. A file that cannot be read shows "MsgErrorThisFileCannotBeRead" over the form and
        /// gives null.
        /// </summary>
        public List<List<List<string>>> GetExcelWorkBooks(string path, Form form, BackgroundWorker worker)
        {
            var sheets = new List<List<List<string>>>();
            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
                var book = excelApp.Workbooks.Open(path);
                for (var s = 1; s <= book.Worksheets.Count && !worker.CancellationPending; s++)
                {
                    sheets.Add(WeldeVex.ReadExcelFile.SheetRows((_Worksheet)book.Worksheets[s]));
                }
            }
            catch (Exception)
            {
                // The message box runs on the form's thread; this is called from the loading worker.
                form.Invoke(new MethodInvoker(() => MessageBox.Show(form, _localization.GetText("MsgErrorThisFileCannotBeRead"),
                                                                     form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                sheets = null;
            }
            finally
            {
                excelApp.Quit();
            }
            return sheets;
        }
    }
}
