/*
 * Holds one virtual analog input row as four text fields, read by VAIDataExcelData when building
 * its worksheet columns.
 */
using System.Windows;
using Excel = Microsoft.Office.Interop.Excel;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class VAIDataValue
    {
        /// <summary>
        /// Each field starts as an empty string, so an unset property exports as an empty cell
        /// text.
        /// </summary>
        private string m_SignalType = "";
        public string SignalType { get { return m_SignalType; } set { m_SignalType = value; } }

        private string m_SignalName = "";
        public string SignalName { get { return m_SignalName; } set { m_SignalName = value; } }

        private string m_FunctionType = "";
        public string FunctionType { get { return m_FunctionType; } set { m_FunctionType = value; } }

        private string m_Unit = "";
        public string Unit { get { return m_Unit; } set { m_Unit = value; } }
    }
}
