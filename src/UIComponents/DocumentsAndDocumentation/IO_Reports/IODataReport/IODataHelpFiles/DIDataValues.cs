/*
 * Holds one digital input row for the IO data report: signal type, name, normal state and delay,
 * each kept as text that starts as an empty string.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class DIDataValues
    {
        private string m_SignalType = ""; //Signal Type = DI
        private string m_SignalName = "";
        private string m_Normally = ""; // Normally 
        /// <summary>
        /// One string carries both the on delay and the off delay, and nothing here splits or
        /// parses it.
        /// </summary>
        private string m_Delay = ""; // On / Off Delay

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
        public string Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }
    }
}
