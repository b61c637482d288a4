/*
 * Holds one analog input row for the IO data report as five text values: signal type, name, the
 * values scaled at 4 mA and 20 mA, and the unit. Every field starts as an empty string, so a row
 * that was never filled reads as blanks rather than null.
 */
using System;

namespace Dorderex.InstrumentLink.UIComponents.DocumentsAndDocumentation.IO_Reports.IODataReport.IODataHelpFiles
{
    public class AIDataValues
    {
        private string m_SignalType = ""; // Signal Type = AI
        private string m_SignalName = "";
        /// <summary>
        /// The scaling values are stored as text exactly as given, and no number parsing happens
        /// here.
        /// </summary>
        private string m_4mAScaling = "";
        private string m_20mAScaling = "";
        private string m_Unit = "";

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
        public string Scaling4mA
        {
            get { return m_4mAScaling; }
            set { m_4mAScaling = value; }
        }
        public string Scaling20mA
        {
            get { return m_20mAScaling; }
            set { m_20mAScaling = value; }
        }
        public string Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; }
        }
    }
}
