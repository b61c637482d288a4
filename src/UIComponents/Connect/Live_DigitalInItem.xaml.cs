/*
 * Shows one row of the digital-input panel for a single input number. The constructor binds a name
 * label, a status image, an alarm image and six text boxes to value ids built from that number,
 * all through the helper, which then refreshes them when ProcessUpdatedValues passes it new
 * values. GetLiveElements and GetElementsOnce rebuild the same ids so the parent can request
 * exactly what the row shows. Any id format changed in the constructor must also be changed in
 * those two methods. Status and alarm values are shared words covering eight inputs each, chosen
 * by GetDeviceValueId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.UIComponents;
using Dorderex.InstrumentLink.UIComponents.Connect;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    /// <summary>
    /// Interaction logic for Live_DigitalInItem.xaml
    /// </summary>
    public partial class Live_DigitalInItem : UserControl, IUIDeviceValuesContainer
    {
        /// <summary>
        /// An empty delegate lets the event be raised without a null check.
        /// </summary>
        event EventHandler<DeviceValuesChangedEventArgs> m_DeviceValuesChanged = delegate { };

        UIDeviceValuesContainerHelper m_ContainerHelper;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged
        {
            add { m_DeviceValuesChanged += value; }
            remove { m_DeviceValuesChanged -= value; }
        }

        public Live_DigitalInItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Helper events are re-raised with this row as sender.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => m_DeviceValuesChanged(this, ea);

            // For input 3 the label id is parsed from "DigitalInput3Label" and read as String20.
            // This id is the one returned by GetElementsOnce, so it is requested once rather than
            // polled. The two status images below also receive the input number, presumably so
            // they can pick this input's bits out of the shared word.
            m_ContainerHelper.RegisterUILiveDataLabel(m_DIName, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("DigitalInput{0}Label", sequenceNumber)), DeviceValueVirtualDataType.String20);
            //// m_CurrentStatusTextBox
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, GetDeviceValueId(sequenceNumber, false), sequenceNumber, false);
            //// m_CurrentStatusTextBoxAlarm
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBoxAlarm, GetDeviceValueId(sequenceNumber, true), sequenceNumber, true);
            // The declared types differ per id: pulses today and yesterday are UInt16, while the
            // pulse total and all three time counters are UInt32. A replaced id needs a type that
            // matches it.
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTotalTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTodayTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesToday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeToday", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
        }

        /// <summary>
        /// The whole dictionary goes to the helper, which updates only the controls registered in
        /// the constructor.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Maps an input number to the shared status or alarm word, where each word covers eight
        /// inputs; for example 11 falls in 9–16 and returns OnlineDIStatus9_16 or
        /// OnlineDIAlarmStatus9_16. Numbers outside 1–32, such as 0 or 33, match no range and reach
        /// the throw, so creating such a row fails.
        /// </summary>
        public Dorderex.InstrumentLink.DeviceInfo.DeviceValueId GetDeviceValueId(int sequenceNumber, bool isAlarm)
        {
            // Both branches use the same four ranges and differ only in which word set they
            // return.
            if (isAlarm)
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIAlarmStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIAlarmStatus9_16;
                }
                else if (sequenceNumber >= 17 && sequenceNumber <= 24)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIAlarmStatus17_24;
                }
                else if (sequenceNumber >= 25 && sequenceNumber <= 32)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIAlarmStatus25_32;
                }
            }
            else
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIStatus9_16;
                }
                else if (sequenceNumber >= 17 && sequenceNumber <= 24)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIStatus17_24;
                }
                else if (sequenceNumber >= 25 && sequenceNumber <= 32)
                {
                    return Dorderex.InstrumentLink.DeviceInfo.DeviceValueId.OnlineDIStatus25_32;
                }
            }
            // Reached only for numbers outside 1–32; the plain Exception carries no message.
            throw new Exception();
        }

        /// <summary>
        /// Returns eight ids in a fixed order: three pulse counters, three time counters, then the
        /// status and alarm words. For input 2 the last two are OnlineDIStatus1_8 and
        /// OnlineDIAlarmStatus1_8, the same words inputs 1 and 3–8 return.
        /// </summary>
        public Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            return new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>{
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesTotal", sequenceNumber)),
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesToday", sequenceNumber)),
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}PulsesYesterday", sequenceNumber)),
                
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeTotal", sequenceNumber)),
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeToday", sequenceNumber)),
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("OnlineDI{0}TimeYesterday", sequenceNumber)),
                
                GetDeviceValueId(sequenceNumber, false),
                GetDeviceValueId(sequenceNumber, true)
            }.ToArray();
        }

        /// <summary>
        /// Holds only the name label id, which is the same id registered first in the constructor.
        /// </summary>
        public Dorderex.InstrumentLink.DeviceInfo.DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            return new List<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>{
                EnumHelper.Parse<Dorderex.InstrumentLink.DeviceInfo.DeviceValueId>(string.Format("DigitalInput{0}Label", sequenceNumber))

            }.ToArray();
        }
    }
}
