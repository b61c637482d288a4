// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that can't run here): only the
// members InstrumentLink calls. Workbooks live in memory; SaveAs and Open go through ClosedXML.
using System;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        // Split and freeze settings are kept and change nothing a caller reads.
        public Window ActiveWindow { get; } = new Window();

        // Excel's Application.Rows/Columns are those of the active sheet.
        public Range Rows => Range.Whole(ActiveWorkbook.ActiveSheet, RangeKind.Rows);

        public Range Columns => Range.Whole(ActiveWorkbook.ActiveSheet, RangeKind.Columns);

        internal Workbook ActiveWorkbook { get; set; }

        public void Quit()
        {
        }

        internal static bool IsMissing(object value) => value == null || value is Missing;
    }

    public class Window
    {
        public int SplitRow { get; set; }

        public bool FreezePanes { get; set; }
    }

    public class Workbooks
    {
        private readonly Application m_Application;

        internal Workbooks(Application application)
        {
            m_Application = application;
        }

        // A new workbook has one sheet, "Sheet1", as Excel's default.
        public Workbook Add(object Template = null)
        {
            if (!Application.IsMissing(Template))
                throw new NotSupportedException("Workbooks.Add with a template is not supported by this stand-in.");
            Workbook workbook = new Workbook(m_Application);
            workbook.Worksheets.Add();
            m_Application.ActiveWorkbook = workbook;
            return workbook;
        }

        // Reads an .xlsx file; the other arguments are accepted and not used.
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook workbook = Workbook.Load(m_Application, Filename);
            m_Application.ActiveWorkbook = workbook;
            return workbook;
        }
    }
}
