// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): only the
// members InstrumentLink calls. A sheet keeps its cell values in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Workbook m_Workbook;
        private string m_Name;

        internal Worksheet(Workbook workbook, string name)
        {
            m_Workbook = workbook;
            m_Name = name;
        }

        internal Dictionary<(int Row, int Column), object> Values { get; } = new Dictionary<(int Row, int Column), object>();

        // Excel refuses empty names, names over 31 characters, the characters []:*?/\, a leading or
        // trailing apostrophe, and a name another sheet of the workbook has.
        public string Name
        {
            get => m_Name;
            set
            {
                if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny("[]:*?/\\".ToCharArray()) >= 0
                    || value[0] == '\'' || value[value.Length - 1] == '\'')
                    throw new ArgumentException("Invalid sheet name: " + value);
                if (m_Workbook.Worksheets.List.Any(s => s != this && string.Equals(s.Name, value, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("The sheet name is already taken: " + value);
                m_Name = value;
            }
        }

        public Application Application => m_Workbook.Application;

        public Range Cells => Range.Whole(this, RangeKind.Cells);

        public Range Columns => Range.Whole(this, RangeKind.Columns);

        // Excel's parameterized Range property: ws.Range["A1", "C1"] goes to the indexer of the
        // sheet's cells, which takes addresses.
        public Range Range => Cells;

        // "A1" or "A1:C3", and optionally a second address; the result spans both.
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            ParseAddress((string)Cell1, out int row1, out int column1, out int row2, out int column2);
            if (!Application.IsMissing(Cell2))
            {
                ParseAddress((string)Cell2, out int row3, out int column3, out int row4, out int column4);
                row1 = Math.Min(row1, row3);
                column1 = Math.Min(column1, column3);
                row2 = Math.Max(row2, row4);
                column2 = Math.Max(column2, column4);
            }
            return new Range(this, row1, column1, row2, column2);
        }

        public void Activate()
        {
            m_Workbook.ActiveSheet = this;
            Application.ActiveWorkbook = m_Workbook;
        }

        // As in Excel, the last sheet of a workbook can't be deleted.
        public void Delete()
        {
            List<Worksheet> sheets = m_Workbook.Worksheets.List;
            if (sheets.Count == 1)
                throw new InvalidOperationException("A workbook must keep at least one sheet.");
            int index = sheets.IndexOf(this);
            sheets.RemoveAt(index);
            if (m_Workbook.ActiveSheet == this)
                m_Workbook.ActiveSheet = sheets[Math.Min(index, sheets.Count - 1)];
        }

        internal object GetValue(int row, int column) => Values.TryGetValue((row, column), out object value) ? value : null;

        // Stored as Excel's Value2 would give it back: numbers (and enums, dates) as double, bool as
        // bool, anything else as its text; null or "" empties the cell. Text stays text (Excel
        // would turn number-like text into a number).
        internal void SetValue(int row, int column, object value)
        {
            object cell = value switch
            {
                null or System.Reflection.Missing => null,
                string text => text.Length == 0 ? null : text,
                bool flag => flag,
                DateTime date => date.ToOADate(),
                sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal or Enum
                    => Convert.ToDouble(value, CultureInfo.InvariantCulture),
                _ => value.ToString(),
            };
            if (cell == null)
                Values.Remove((row, column));
            else
                Values[(row, column)] = cell;
        }

        private static void ParseAddress(string address, out int row1, out int column1, out int row2, out int column2)
        {
            string[] parts = address.Split(':');
            if (parts.Length > 2)
                throw new ArgumentException("Invalid address: " + address);
            ParseCell(parts[0], out row1, out column1);
            ParseCell(parts[parts.Length - 1], out row2, out column2);
            if (row2 < row1)
                (row1, row2) = (row2, row1);
            if (column2 < column1)
                (column1, column2) = (column2, column1);
        }

        private static void ParseCell(string address, out int row, out int column)
        {
            string cell = address.Replace("$", "").Trim().ToUpperInvariant();
            int letters = 0;
            column = 0;
            while (letters < cell.Length && cell[letters] >= 'A' && cell[letters] <= 'Z')
                column = column * 26 + (cell[letters++] - 'A' + 1);
            if (letters == 0 || !int.TryParse(cell.Substring(letters), NumberStyles.None, CultureInfo.InvariantCulture, out row)
                || row < 1 || row > MaxRows || column > MaxColumns)
                throw new ArgumentException("Invalid cell address: " + address);
        }
    }
}
