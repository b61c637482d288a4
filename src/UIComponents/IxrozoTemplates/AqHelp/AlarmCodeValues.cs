/*
 * Holds the fields of one alarm code row that AlarmCodeExcel writes to a worksheet. AlarmCode and
 * Priority are converted on assignment through GetaAlarmCodeValues, while the signal and
 * description fields store exactly what they are given. Every field starts as an empty string, so
 * a field never set is exported as an empty cell.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.SavedConfig;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    /// <summary>
    /// AlarmCodeValues
    /// </summary>
    public class AlarmCodeValues
    {
        #region AlarmCode

        private string m_AlarmCode = "";
        public string AlarmCode
        {
            get
            {
                return (m_AlarmCode);
            }
            set
            {
                // The stored value is whatever GetAlarmCode returns for the assigned value, so
                // reading AlarmCode back can differ from what was set.
                m_AlarmCode = GetaAlarmCodeValues.GetAlarmCode(value);
            }
        }

        #endregion

        #region Priority

        private string m_Priority = "";

        public string Priority
        {
            get
            {
                return (m_Priority);
            }
            set
            {
                // As with AlarmCode, Priority keeps the result of GetPriority rather than the raw
                // assigned value.
                m_Priority = GetaAlarmCodeValues.GetPriority(value);
            }
        }

        #endregion


        #region SignalType

        private string m_SignalType = "";

        public string SignalType
        {
            get
            {
                return (m_SignalType);
            }
            set
            {
                // No conversion here; a null assigned to this or the other plain text fields is
                // stored as null and passed to the export as is.
                m_SignalType = value;
            }
        }

        #endregion


        #region SignalName

        private string m_SignalName = "";

        public string SignalName
        {
            get
            {
                return (m_SignalName);
            }
            set
            {
                m_SignalName = value;
            }
        }

        #endregion

        #region CentralSystemDesc

        private string m_CentralSystemDesc = "";

        public string CentralSystemDesc
        {
            get
            {
                return (m_CentralSystemDesc);
            }
            set
            {
                m_CentralSystemDesc = value;
            }
        }

        #endregion

        #region Description

        private string m_Description = "";

        public string Description
        {
            get
            {
                return (m_Description);
            }
            set
            {
                m_Description = value;
            }
        }

        #endregion
    }
}
