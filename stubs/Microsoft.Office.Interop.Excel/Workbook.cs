// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): only the
// members InstrumentLink calls. SaveAs writes .xlsx through ClosedXML, or CSV for xlCSV; Open reads
// .xlsx the same way. Cell values are Excel's Value2 kinds: string, double or bool.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Sheets owns the ordered list of sheets and Workbook tracks which one is active. Sheets.Add
    /// and Load set the active sheet, and the CSV branch of SaveAs reads it; both file formats are
    /// built from each sheet's stored values.
    /// </summary>
    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application application)
        {
            Application = application;
            Worksheets = new Sheets(this);
        }

        internal Application Application { get; }

        internal Worksheet ActiveSheet { get; set; }

        public Sheets Worksheets { get; }

        public bool ReadOnlyRecommended { get; set; }

        // Writes the whole workbook as .xlsx, or the active sheet as CSV (UTF-8, commas, CRLF) when
        // FileFormat is xlCSV. The other arguments are accepted and not used.
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string path = (string)Filename;
            if (FileFormat is XlFileFormat format && format == XlFileFormat.xlCSV)
                File.WriteAllText(path, ToCsv(ActiveSheet));
            else
                File.WriteAllBytes(path, ToXlsx());
        }

        // Closing writes nothing: the callers save with SaveAs before they close.
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }

        private byte[] ToXlsx()
        {
            using XLWorkbook book = new XLWorkbook();
            foreach (Worksheet sheet in Worksheets.List)
            {
                IXLWorksheet xlSheet = book.Worksheets.Add(sheet.Name);
                foreach (KeyValuePair<(int Row, int Column), object> cell in sheet.Values)
                {
                    xlSheet.Cell(cell.Key.Row, cell.Key.Column).Value = cell.Value switch
                    {
                        double number => number,
                        bool flag => flag,
                        _ => (string)cell.Value,
                    };
                }
            }
            using MemoryStream stream = new MemoryStream();
            book.SaveAs(stream);
            return stream.ToArray();
        }

        private static string ToCsv(Worksheet sheet)
        {
            int rows = sheet.Values.Keys.Select(k => k.Row).DefaultIfEmpty(0).Max();
            int columns = sheet.Values.Keys.Select(k => k.Column).DefaultIfEmpty(0).Max();
            StringBuilder csv = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    if (column > 1)
                        csv.Append(',');
                    string text = sheet.Values.TryGetValue((row, column), out object value) ? value switch
                    {
                        double number => number.ToString(CultureInfo.InvariantCulture),
                        bool flag => flag ? "TRUE" : "FALSE",
                        _ => (string)value,
                    } : "";
                    if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                        text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    csv.Append(text);
                }
                csv.Append("\r\n");
            }
            return csv.ToString();
        }

        internal static Workbook Load(Application application, string path)
        {
            Workbook workbook = new Workbook(application);
            using FileStream stream = File.OpenRead(path);
            using XLWorkbook book = new XLWorkbook(stream);
            foreach (IXLWorksheet xlSheet in book.Worksheets)
            {
                Worksheet sheet = new Worksheet(workbook, xlSheet.Name);
                workbook.Worksheets.List.Add(sheet);
                foreach (IXLCell xlCell in xlSheet.CellsUsed())
                {
                    XLCellValue value = xlCell.CachedValue;
                    // An error cell comes back as its text in this stub, unlike Excel, whose
                    // Value2 gives an Int32 error code.
                    object cellValue = value.Type switch
                    {
                        XLDataType.Blank => null,
                        XLDataType.Boolean => value.GetBoolean(),
                        XLDataType.Text => value.GetText(),
                        XLDataType.Error => value.ToString(),
                        _ => value.GetUnifiedNumber(),
                    };
                    sheet.SetValue(xlCell.Address.RowNumber, xlCell.Address.ColumnNumber, cellValue);
                }
            }
            // The first sheet always becomes active in this stub, unlike Excel, which reopens on
            // the sheet that was active when the file was saved.
            workbook.ActiveSheet = workbook.Worksheets.List[0];
            return workbook;
        }
    }

    public class Sheets
    {
        private readonly Workbook m_Workbook;
        private int m_LastNumber;

        internal Sheets(Workbook workbook)
        {
            m_Workbook = workbook;
        }

        internal List<Worksheet> List { get; } = new List<Worksheet>();

        public int Count => List.Count;

        // 1-based, as in Excel.
        public Worksheet this[object Index] => List[Convert.ToInt32(Index) - 1];

        // As in Excel, the new sheet goes in front of the active sheet, becomes active and is named
        // "SheetN".
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            if (!Application.IsMissing(Before) || !Application.IsMissing(After) || !Application.IsMissing(Count) || !Application.IsMissing(Type))
                throw new NotSupportedException("Sheets.Add with arguments is not supported by this stand-in.");
            string name;
            do
            {
                name = "Sheet" + ++m_LastNumber;
            }
            while (List.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)));
            Worksheet sheet = new Worksheet(m_Workbook, name);
            List.Insert(m_Workbook.ActiveSheet == null ? 0 : List.IndexOf(m_Workbook.ActiveSheet), sheet);
            m_Workbook.ActiveSheet = sheet;
            return sheet;
        }
    }
}
