/*
 * Holds one digital output row for the IO data report as six text values. DODataExcelData reads
 * them in this order into columns 1 to 6: signal type, name, normal state, function, close time
 * and delay. All of them start as empty strings rather than null.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class DODataValues
    {
        private string m_SignalType = ""; // Signal Type = DO
        private string m_SignalName = "";
        private string m_Normally = ""; // Normally
        private string m_Function = ""; // Function
        /// <summary>
        /// The close time and the delay stay as text. DODataExcelData copies them unchanged, with
        /// no conversion to seconds.
        /// </summary>
        private string m_CloseTime = ""; // Close Time in Seconds
        private string m_Delay = ""; // Close Delay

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
        public string Normally
        {
            get { return m_Normally; }
            set { m_Normally = value; }
        }
        public string Function
        {
            get { return m_Function; }
            set { m_Function = value; }
        }
        public string CloseTime
        {
            get { return m_CloseTime; }
            set { m_CloseTime = value; }
        }
        public string Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }
    }
}
