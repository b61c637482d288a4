// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): only the
// members InstrumentLink calls. A Range is a rectangle of its sheet's cells, 1-based; formatting
// (fonts, borders, colours, alignment, wrapping, merging, comments, AutoFit) is accepted and changes
// nothing.
using System;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind
    {
        Cells,
        Columns,
        Rows,
    }

    public class Range
    {
        private readonly Worksheet m_Sheet;
        private readonly int m_Row1;
        private readonly int m_Column1;
        private readonly int m_Row2;
        private readonly int m_Column2;
        private readonly RangeKind m_Kind;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2, RangeKind kind = RangeKind.Cells)
        {
            m_Sheet = sheet;
            m_Row1 = row1;
            m_Column1 = column1;
            m_Row2 = row2;
            m_Column2 = column2;
            m_Kind = kind;
        }

        internal static Range Whole(Worksheet sheet, RangeKind kind) =>
            new Range(sheet, 1, 1, Worksheet.MaxRows, Worksheet.MaxColumns, kind);

        // cells[row, column], counted from the range's top-left cell; two addresses give the range
        // they span. dynamic, as in the real interop, so that both `cells[r, c] = value` and
        // `cells[r, c].AddComment(...)` compile.
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get => At(RowIndex, ColumnIndex);
            set => At(RowIndex, ColumnIndex).Value2 = value;
        }

        // columns[n], rows[n]: the n-th column or row; cells[n]: the n-th cell, row by row; an
        // address gives that range.
        public Range this[object Index]
        {
            get
            {
                if (Index is string)
                    return m_Sheet.get_Range(Index);
                int n = Convert.ToInt32(Index) - 1;
                switch (m_Kind)
                {
                    case RangeKind.Columns:
                        return new Range(m_Sheet, m_Row1, m_Column1 + n, m_Row2, m_Column1 + n, RangeKind.Columns);
                    case RangeKind.Rows:
                        return new Range(m_Sheet, m_Row1 + n, m_Column1, m_Row1 + n, m_Column2, RangeKind.Rows);
                    default:
                        int width = m_Column2 - m_Column1 + 1;
                        return At(n / width + 1, n % width + 1);
                }
            }
        }

        // One cell: its value or null. Several cells: object[,] indexed from 1, as Excel gives it.
        // Set with a two-dimensional array to fill the range from the array's top-left (array items
        // outside the range are left out), or with one value for every cell.
        public object Value2
        {
            get
            {
                if (m_Row1 == m_Row2 && m_Column1 == m_Column2)
                    return m_Sheet.GetValue(m_Row1, m_Column1);
                object[,] values = (object[,])Array.CreateInstance(typeof(object),
                    new[] { m_Row2 - m_Row1 + 1, m_Column2 - m_Column1 + 1 }, new[] { 1, 1 });
                for (int row = m_Row1; row <= m_Row2; row++)
                    for (int column = m_Column1; column <= m_Column2; column++)
                        values[row - m_Row1 + 1, column - m_Column1 + 1] = m_Sheet.GetValue(row, column);
                return values;
            }
            set
            {
                Array array = value as Array;
                for (int row = m_Row1; row <= m_Row2; row++)
                {
                    for (int column = m_Column1; column <= m_Column2; column++)
                    {
                        if (array == null || array.Rank != 2)
                        {
                            m_Sheet.SetValue(row, column, value);
                            continue;
                        }
                        int i = array.GetLowerBound(0) + row - m_Row1;
                        int j = array.GetLowerBound(1) + column - m_Column1;
                        if (i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1))
                            m_Sheet.SetValue(row, column, array.GetValue(i, j));
                    }
                }
            }
        }

        public Font Font { get; } = new Font();

        public Interior Interior { get; } = new Interior();

        public Borders Borders { get; } = new Borders();

        public object HorizontalAlignment { get; set; }

        public object WrapText { get; set; }

        public void Merge(object Across = null)
        {
        }

        public void AddComment(object Text = null)
        {
        }

        public void AutoFit()
        {
        }

        private Range At(object rowIndex, object columnIndex)
        {
            if (rowIndex is string)
                return m_Sheet.get_Range(rowIndex, columnIndex);
            int row = m_Row1 + Convert.ToInt32(rowIndex) - 1;
            int column = m_Column1 + Convert.ToInt32(columnIndex) - 1;
            return new Range(m_Sheet, row, column, row, column);
        }
    }

    public class Font
    {
        public object Bold { get; set; }

        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        public Border this[XlBordersIndex Index] => new Border();
    }

    public class Border
    {
        public object LineStyle { get; set; }

        public object Color { get; set; }

        public object Weight { get; set; }
    }
}
