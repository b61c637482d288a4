/*
 * Keeps static state shared across the live SmartRun view: the SmartRunControlInUse value now in
 * use, and a table of communication-error flags keyed by three OnlinePEO pump control-word ids.
 * Both are plain static fields with unsynchronized getters and setters, so every caller reads and
 * writes the same instances.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.UIComponents.SmartRunLive
{
    public class SmartRunControlActive
    {
        private static SmartRunControlInUse m_CurrentSmartRunControl;
        public static SmartRunControlInUse CurrentSmartRunControl
        {
            get
            {
                return m_CurrentSmartRunControl;
            }
            set
            {
                m_CurrentSmartRunControl = value;
            }
        }

        /// <summary>
        /// All three flags start false. Assigning HasCommError replaces the whole dictionary, so a
        /// reference taken earlier will not see flags written afterwards.
        /// </summary>
        private static Dictionary<DeviceValueId, bool> m_HasCommError = new Dictionary<DeviceValueId, bool>()
                                                                        {{DeviceValueId.OnlinePEO1PumpControlWord,      false},
                                                                         {DeviceValueId.OnlinePEO2PumpControlWord,      false},
                                                                         {DeviceValueId.OnlinePEO3PumpControlWord,      false}};
     
        public static Dictionary<DeviceValueId, bool> HasCommError
        {
            get
            {
                return m_HasCommError;
            }

            set
            {
                m_HasCommError = value;
            }
        }
    }
}
