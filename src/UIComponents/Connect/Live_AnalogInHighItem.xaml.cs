/*
 * Shows the high-alarm row of one analog input, identified by a 1-based sequence number. The
 * constructor binds each label, status image and text box to the device value id built for that
 * number. It does this through a UIDeviceValuesContainerHelper, which later writes incoming values
 * into those controls and whose change event is re-raised as this control's own. GetLiveElements
 * and GetElementsOnce rebuild the same ids so a parent can tell which values to poll continuously
 * and which to read only once. The two lists must stay in step with the registrations made in the
 * constructor.
 */
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Reflection;
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Devices;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{
    public partial class Live_AnalogInHighItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        private UIDeviceValuesContainerHelper m_ContainerHelper;

        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };

        public Live_AnalogInHighItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            InitializeComponent();
            if (!(CompanyNameOEM.OEMCompany == OEMCiaName.Dorderex))
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);

            // Re-raises the helper's event with this control as sender, so parents see the row and
            // not the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // The alarm label is a fixed-length string value; for sequence number 3 the id name is
            // AnalogInput3HighAlarmLabel. It is registered here but is listed by GetElementsOnce,
            // not GetLiveElements.
            m_ContainerHelper.RegisterUILiveDataLabel(m_DIName, EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmLabel", sequenceNumber)), DeviceValueVirtualDataType.String20);

            // Both status images are bound to a status id shared by a block of eight inputs (see
            // GetDeviceValueId). The sequence number is passed alongside, and the last flag marks
            // the alarm variant.
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, GetDeviceValueId(sequenceNumber, false), sequenceNumber, false);
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBoxAlarm, GetDeviceValueId(sequenceNumber, true), sequenceNumber, true);
            // Pulse totals and all three run times are registered as UInt32, while the pulse
            // counts for today and yesterday are UInt16.
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTotalTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTodayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesToday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TotalTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TodayTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}YesterdayTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
        }

        /// <summary>
        /// Delegates entirely to the helper, which holds the control bindings made in the
        /// constructor.
        /// </summary>
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }

        /// <summary>
        /// Maps an input number to the status id for its block of eight. For example, 11 with
        /// isAlarm true falls in 9 to 16 and gives OnlineAIHighAlarmStatus9_16. Numbers below 1 or
        /// above 16 reach the throw, so the constructor fails for them too.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber, bool isAlarm)
        {
            if (isAlarm)
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return DeviceValueId.OnlineAIHighAlarmStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return DeviceValueId.OnlineAIHighAlarmStatus9_16;
                }
            }
            else
            {
                if (sequenceNumber >= 1 && sequenceNumber <= 8)
                {
                    return DeviceValueId.OnlineAIHighStatus1_8;
                }
                else if (sequenceNumber >= 9 && sequenceNumber <= 16)
                {
                    return DeviceValueId.OnlineAIHighStatus9_16;
                }
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Returns the eight ids that change while connected: six counters and times, then the
        /// plain and alarm status ids. Inputs in the same block of eight return the same two status
        /// ids, so a parent's combined list contains repeats.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            return new List<DeviceValueId>()
            {
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesTotal", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesToday", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}PulsesYesterday", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TotalTime", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}TodayTime", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(string.Format("OnlineAIHigh{0}YesterdayTime", sequenceNumber)),
                GetDeviceValueId(sequenceNumber, false),
                GetDeviceValueId(sequenceNumber, true)
            }.ToArray();
        }

        /// <summary>
        /// Holds only the alarm label, which is read once rather than polled.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            return new List<DeviceValueId>()
            {
                EnumHelper.Parse<DeviceValueId>(string.Format("AnalogInput{0}HighAlarmLabel", sequenceNumber))
            }.ToArray();
        }

        /// <summary>
        /// A failure is logged and swallowed, leaving the later labels with their XAML text.
        /// </summary>
        public void LocalLanguageResource_Initialized()
        {
            try
            {
                m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                m_CurrentStatusAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");
            }

            catch (System.Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_AnalogInHighItem and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }
    }
}
