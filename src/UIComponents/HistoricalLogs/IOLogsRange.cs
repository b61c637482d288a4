/*
 * Holds a start and an end I/O log index, set by default to 0 and 2779.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents.HistoricalLogs;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    public class IOLogsRange
    {
        /// <summary>
        /// Neither setter checks its value, so StartLog can be greater than EndLog, and either one
        /// can be negative.
        /// </summary>
        public int StartLog
        {
            get
            {
                return m_startLog;
            }
            set
            {
                m_startLog = value;
            }
        }
        public int EndLog
        {
            get
            {
                return m_endLog;
            }
            set
            {
                m_endLog = value;
            }
        }
        private int m_startLog = 0;
        private int m_endLog = 2779; // 2880 total logs
        public IOLogsRange()
        {

        }

    }
}
