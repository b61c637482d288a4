/*
 * Holds one WGS row: a packed data value, a signal name and three float limits, which default to
 * zero or empty. WGSDataValue is the only property that changes its input when set; the others
 * store and return their values unchanged.
 */
using Dorderex.InstrumentLink.UIComponents.IxrozoTemplates;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.AqHelp
{
    public class WGSDataAqvValues
    {

        private uint m_WGSDataValue = 0;
        public uint WGSDataValue
        {
            set
            {
                // The assigned value is passed through GetDataFormatMCC.getMCCConnectDataFormat,
                // so reading the property back can return something other than what was set.
                m_WGSDataValue = GetDataFormatMCC.getMCCConnectDataFormat(value);
            }
            get { return m_WGSDataValue; }
        }

        private string m_SignalName = "";
        public string SignalName
        {
            set
            {
                m_SignalName = value;
            }
            get { return m_SignalName; }
        }

        private float m_MinValue = 0;
        public float MinValue
        {
            set
            {
                m_MinValue = value;
            }
            get { return m_MinValue; }
        }

        private float m_MaxValueAQV = 0;
        public float MaxValueAQV
        {
            set
            {
                m_MaxValueAQV = value;
            }
            get { return m_MaxValueAQV; }
        }

        private float m_MaxValueRTU = 0;
        public float MaxValueRTU
        {
            set
            {
                m_MaxValueRTU = value;
            }
            get { return m_MaxValueRTU; }
        }

        public WGSDataAqvValues()
        {

        }



    }
}
