/*
 * Gives each IOLogs value, in the order EnumHelper.GetAllValues returns them, a block of 2880
 * consecutive register indexes: the first value gets 0 to 2879, the next 2880 to 5759, and so on.
 * LogDataReceived reads these bounds to pick each input's registers out of the device data.
 */
using Dorderex.InstrumentLink.Common.Reflection;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.HistoricalLogs
{
    public class LogRegNr
    {
        #region Variables
        Dictionary<IOLogs, IOLogsRange> m_ioList;
        #endregion Variables

        #region Constructors
        public LogRegNr()
        {
            m_ioList = new Dictionary<IOLogs, IOLogsRange>();
            EnumValueWithRawValue[] ioArr = EnumHelper.GetAllValues(typeof(IOLogs));
            int startLog = 0;
            int endLog = 0;
            int nrLogs = 2879;
            foreach (EnumValueWithRawValue ioEnum in ioArr)
            {
                IOLogsRange ioLogRange = new IOLogsRange();
                startLog = endLog;
                // Adding nrLogs to the start gives an inclusive end; endLog += 1 below moves the
                // next start just past it, so the blocks touch without overlapping.
                endLog = startLog + nrLogs;
                ioLogRange.StartLog = startLog;
                ioLogRange.EndLog = endLog;
                m_ioList.Add((IOLogs)ioEnum.RawValue, ioLogRange);
                endLog += 1;
            }
        }
        #endregion Constructors
        #region Public Functions
        public int IOStartLogMin(IOLogs ioSignal)
        {
            // Indexing throws KeyNotFoundException for a value that is not in the enum's list.
            return m_ioList[ioSignal].StartLog;
        }
        public int IOStartLogMax(IOLogs ioSignal)
        {
            // Returns the inclusive last register of the block.
            return m_ioList[ioSignal].EndLog;
        }
        #endregion Public Functions
    }
}
