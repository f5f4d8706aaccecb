// Stand-in for Microsoft Excel's interop library: a worksheet holding its cell values, font colours and column widths
// (written into a real workbook's sheet on save).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        private readonly Workbook book;
        private readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        internal readonly List<(Range area, object color)> Colors = new List<(Range, object)>();
        internal readonly Dictionary<int, int> Widths = new Dictionary<int, int>();

        internal _Worksheet(Workbook book)
        {
            this.book = book;
            Range = new WorksheetRange(this);
        }

        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeView.Cells); } }
        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeView.Columns); } }
        public WorksheetRange Range { get; private set; }
        /// <summary>The sheet's tab name (a new sheet: "Sheet1"; a read workbook: the name it was saved with).</summary>
        public string Name { get; set; }

        public Range UsedRange
        {
            get
            {
                if (values.Count == 0)
                    return new Range(this, 1, 1, 1, 1, RangeView.Cells);
                return new Range(this, values.Keys.Min(k => k.Item1), values.Keys.Min(k => k.Item2),
                                 values.Keys.Max(k => k.Item1), values.Keys.Max(k => k.Item2), RangeView.Cells);
            }
        }

        public void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
                           object ReadOnlyRecommended = null, object CreateBackup = null, object AddToMru = null,
                           object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            book.SaveAs(Filename);
        }

        internal object GetValue(int row, int column)
        {
            object value;
            return values.TryGetValue((row, column), out value) ? value : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            if (value == null)
                values.Remove((row, column));
            else
                values[(row, column)] = value;
        }

        internal static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        internal IEnumerable<KeyValuePair<(int row, int column), object>> Values { get { return values; } }

        /// <summary>Writes the cell values, the font colours (OLE colour numbers, as Excel takes them) over the used cells and the column widths into a workbook's sheet.</summary>
        internal void WriteTo(ExcelWorksheet target)
        {
            foreach (var cell in values)
                target.Cells[cell.Key.Item1, cell.Key.Item2].Value = cell.Value;
            if (values.Count == 0)
                return;
            int rows = values.Keys.Max(k => k.Item1), columns = values.Keys.Max(k => k.Item2);
            foreach (var set in Colors.Where(c => (c.color is int || c.color is double) && c.area.Row1 <= rows && c.area.Column1 <= columns))
                target.Cells[set.area.Row1, set.area.Column1, Math.Min(set.area.Row2, rows), Math.Min(set.area.Column2, columns)]
                    .Style.Font.Color.SetColor(System.Drawing.ColorTranslator.FromOle(Convert.ToInt32(set.color)));
            foreach (var width in Widths)
                target.Column(width.Key).Width = width.Value + 2;
        }
    }

    /// <summary>The worksheet's indexed property Range[Cell1, Cell2]: the block spanned by two cells.</summary>
    public class WorksheetRange
    {
        private readonly _Worksheet sheet;

        internal WorksheetRange(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range a = (Range)Cell1, b = (Range)Cell2;
                return new Range(sheet, Math.Min(a.Row1, b.Row1), Math.Min(a.Column1, b.Column1),
                                 Math.Max(a.Row2, b.Row2), Math.Max(a.Column2, b.Column2), RangeView.Cells);
            }
        }
    }
}
