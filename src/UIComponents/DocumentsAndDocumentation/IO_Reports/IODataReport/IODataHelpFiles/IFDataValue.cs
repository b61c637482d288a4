/*
 * Holds one internal flag row for the IO data report as three text values: signal type, name and
 * function. Each starts as an empty string.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class IFDataValue
    {
        private string m_SignalType = ""; // Signal Type = IF
        private string m_SignalName = "";
        private string m_Function = ""; // Function

        public string SignalType
        {
            get { return m_SignalType; }
            set { m_SignalType = value; }
        }
        public string SignalName
        {
            get { return m_SignalName; }
            set { m_SignalName = value; }
        }
        public string Function
        {
            get { return m_Function; }
            set { m_Function = value; }
        }
    }
}
