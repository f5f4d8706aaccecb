// Stand-in for Microsoft Excel's interop library: a block of cells on a worksheet (a cell, a block, the rows or the columns),
// and its font.
using System;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeView { Cells, Rows, Columns }

    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly RangeView view;
        internal readonly int Row1, Column1, Row2, Column2;

        internal Range(_Worksheet sheet, int row1, int column1, int row2, int column2, RangeView view)
        {
            this.sheet = sheet;
            Row1 = row1; Column1 = column1; Row2 = row2; Column2 = column2;
            this.view = view;
            Font = new Font(this);
        }

        /// <summary>The cell at a row and column (a number or letters) counted from this block's first cell; setting it sets that cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1, column = Column1 + ColumnNumber(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column, RangeView.Cells);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        /// <summary>The n-th column of a columns block, the n-th row of a rows block, otherwise the n-th cell row by row.</summary>
        public dynamic this[object Index]
        {
            get
            {
                int n = Convert.ToInt32(Index) - 1;
                if (view == RangeView.Columns)
                    return new Range(sheet, Row1, Column1 + n, Row2, Column1 + n, RangeView.Columns);
                if (view == RangeView.Rows)
                    return new Range(sheet, Row1 + n, Column1, Row1 + n, Column2, RangeView.Rows);
                int width = Column2 - Column1 + 1;
                return this[n / width + 1, n % width + 1];
            }
        }

        public Font Font { get; private set; }

        public Range Rows { get { return new Range(sheet, Row1, Column1, Row2, Column2, RangeView.Rows); } }

        public Range Columns { get { return new Range(sheet, Row1, Column1, Row2, Column2, RangeView.Columns); } }

        /// <summary>The number of the block's first row and first column on the sheet.</summary>
        public int Row { get { return Row1; } }
        public int Column { get { return Column1; } }

        public int Count
        {
            get
            {
                int rows = Row2 - Row1 + 1, columns = Column2 - Column1 + 1;
                return view == RangeView.Rows ? rows : view == RangeView.Columns ? columns : rows * columns;
            }
        }

        /// <summary>One cell's value, or the block's values as an array; setting an array fills the block from it, a single value fills every cell.</summary>
        public object Value2
        {
            get
            {
                if (Row1 == Row2 && Column1 == Column2)
                    return sheet.GetValue(Row1, Column1);
                object[,] values = new object[Row2 - Row1 + 1, Column2 - Column1 + 1];
                for (int r = 0; r < values.GetLength(0); r++)
                    for (int c = 0; c < values.GetLength(1); c++)
                        values[r, c] = sheet.GetValue(Row1 + r, Column1 + c);
                return values;
            }
            set
            {
                object[,] values = value as object[,];
                for (int r = 0; r <= Row2 - Row1; r++)
                    for (int c = 0; c <= Column2 - Column1; c++)
                        if (values == null)
                            sheet.SetValue(Row1 + r, Column1 + c, value);
                        else if (r < values.GetLength(0) && c < values.GetLength(1))
                            sheet.SetValue(Row1 + r, Column1 + c, values[r, c]);
            }
        }

        /// <summary>Sets each column's width to its longest text within this block.</summary>
        public void AutoFit()
        {
            foreach (var column in sheet.Values.Where(v => Contains(v.Key.row, v.Key.column)).GroupBy(v => v.Key.column))
                sheet.Widths[column.Key] = column.Max(v => _Worksheet.Text(v.Value).Length);
        }

        internal bool Contains(int row, int column)
        {
            return row >= Row1 && row <= Row2 && column >= Column1 && column <= Column2;
        }

        internal object Color
        {
            get
            {
                var set = sheet.Colors.LastOrDefault(c => c.area.Contains(Row1, Column1));
                return set.area == null ? null : set.color;
            }
            set { sheet.Colors.Add((this, value)); }
        }

        private static int ColumnNumber(object column)
        {
            string letters = column as string;
            if (letters == null)
                return Convert.ToInt32(column);
            return letters.ToUpperInvariant().Aggregate(0, (n, letter) => n * 26 + letter - 'A' + 1);
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>The font colour of the block's cells (what was last set over its first cell).</summary>
        public object Color
        {
            get { return range.Color; }
            set { range.Color = value; }
        }
    }
}
