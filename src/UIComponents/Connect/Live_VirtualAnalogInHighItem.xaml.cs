/*
 * A WPF row control that shows live pulse counters, run times and status for one high-threshold
 * virtual analog input, chosen by sequenceNumber. The constructor builds DeviceValueId names from
 * sequenceNumber and registers each XAML control with a UIDeviceValuesContainerHelper. Callers get
 * the ids to poll from GetLiveElements and the ids to fetch once from GetElementsOnce, then pass
 * results to ProcessUpdatedValues, which hands them to the helper to update the bound controls.
 */
using Dorderex.InstrumentLink.DeviceInfo;
using Dorderex.InstrumentLink.Common.Reflection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Devices;

namespace Dorderex.InstrumentLink.UIComponents.Connect
{    
    public partial class Live_VirtualAnalogInHighItem : UserControl, IUIDeviceValuesContainer, IUICompanyLanguages
    {
        /// <summary>
        /// Holds every control-to-value binding; it is created in the constructor and used by
        /// ProcessUpdatedValues for all later updates.
        /// </summary>
        UIDeviceValuesContainerHelper m_ContainerHelper;

        public Live_VirtualAnalogInHighItem(IDeviceValueSupplier deviceValueSupplier, int sequenceNumber)
        {
            // Must run first: it creates the named XAML controls that the label replacement and
            // the registrations below use.
            InitializeComponent();
            // The XAML labels are replaced with OEM language strings only when the OEM company
            // differs from the one compared here.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            m_ContainerHelper = new UIDeviceValuesContainerHelper(deviceValueSupplier);
            // Re-raises the helper's event with this control as sender, so listeners see the row
            // rather than the helper.
            m_ContainerHelper.DeviceValuesChanged += (sender, ea) => DeviceValuesChanged(this, ea);

            // Each id is parsed from a name built from sequenceNumber, e.g. 3 gives
            // VirtualAnalogInput3HighAlarmSignalName, so the enum needs a member with that exact
            // name.
            m_ContainerHelper.RegisterUILiveDataLabel(m_DIName, EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmSignalName", sequenceNumber)), DeviceValueVirtualDataType.String20);
            // One status id covers a group of eight inputs, so sequenceNumber is passed along; a
            // number outside 1 to 16 throws in GetDeviceValueId and aborts construction.
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBox, GetDeviceValueId(sequenceNumber, false), sequenceNumber, false);
            m_ContainerHelper.RegisterUILiveStatusImage(m_CurrentStatusTextBoxAlarm, GetDeviceValueId(sequenceNumber, true), sequenceNumber, true);

            // Today and yesterday pulse counts are registered as UInt16, the total and the times
            // as UInt32; these six ids must match the ones GetLiveElements returns.
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTotalTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesTotal", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsTodayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesToday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_PulsYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesYesterday", sequenceNumber)), DeviceValueVirtualDataType.UInt16);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTotalTextBox,   EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}TotalTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunTodayTextBox,    EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}TodayTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
            m_ContainerHelper.RegisterUITextBoxComponent(m_TimeRunYesterdayTextBox, EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}YesterdayTime", sequenceNumber)), DeviceValueVirtualDataType.UInt32);
        }


        public event EventHandler<DeviceValuesChangedEventArgs> DeviceValuesChanged = delegate { };
        public void ProcessUpdatedValues(Dictionary<DeviceValueId, object> values)
        {
            m_ContainerHelper.ProcessUpdatedValues(values);
        }



        /// <summary>
        /// Inputs 1 to 8 share one status id and 9 to 16 share another, with separate ids for alarm
        /// and plain status; e.g. 11 with isAlarm true gives OnlineVAIHighAlarmStatus9_16.
        /// </summary>
        public DeviceValueId GetDeviceValueId(int sequenceNumber, bool isAlarm)
        {
            if (isAlarm)
            {
                if ((sequenceNumber >= 1) && (sequenceNumber <= 8)) return DeviceValueId.OnlineVAIHighAlarmStatus1_8;
                if ((sequenceNumber >= 9) && (sequenceNumber <= 16)) return DeviceValueId.OnlineVAIHighAlarmStatus9_16;

            }
            else
            {
                if ((sequenceNumber >= 1) && (sequenceNumber <= 8)) return DeviceValueId.OnlineVAIHighStatus1_8;
                if ((sequenceNumber >= 9) && (sequenceNumber <= 16)) return DeviceValueId.OnlineVAIHighStatus9_16;
            }

            // Any number outside 1 to 16, such as 0 or 17, falls through to this plain Exception.
            throw new Exception();
        }

        /// <summary>
        /// Returns eight ids: the six counters registered in the constructor plus both status ids,
        /// which always come from the same 1-8 or 9-16 group.
        /// </summary>
        public DeviceValueId[] GetLiveElements(int sequenceNumber)
        {
            return new List<DeviceValueId>
            {
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesTotal", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesToday", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}PulsesYesterday", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}TotalTime", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}TodayTime", sequenceNumber)),
                EnumHelper.Parse<DeviceValueId>(String.Format("OnlineVAIHigh{0}YesterdayTime", sequenceNumber)),
                GetDeviceValueId(sequenceNumber, false),
                GetDeviceValueId(sequenceNumber, true)
            }.ToArray();
        }


        /// <summary>
        /// Holds only the signal name id, kept apart from the list that GetLiveElements returns.
        /// </summary>
        public DeviceValueId[] GetElementsOnce(int sequenceNumber)
        {
            return new List<DeviceValueId>
            {
                EnumHelper.Parse<DeviceValueId>(String.Format("VirtualAnalogInput{0}HighAlarmSignalName", sequenceNumber))
            }.ToArray();
        }


        #region LocalLanguageResource_Initialized
        public void LocalLanguageResource_Initialized()
        {
            // If a lookup throws, the labels set before it keep their new text and the rest keep
            // their XAML text; the error is only logged.
            try
            {
                this.m_Name.Content = CompanyNameOEM.OEMLanguageString("Global_Name");
                this.m_CurrentStatus.Content = CompanyNameOEM.OEMLanguageString("Global_Status_Current");
                this.m_CurrentStatusAlarm.Content = CompanyNameOEM.OEMLanguageString("Global_Alarm");
                this.m_PulsTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Total");
                this.m_PulsToday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Today");
                this.m_PulsYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Pulses_Yesterday");
                this.m_RunTotal.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Total");
                this.m_RunToday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Today");
                this.m_RunYesterday.Content = CompanyNameOEM.OEMLanguageString("Global_Time_Run_Yesterday");
            }
            catch (Exception exc)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Live_VirtualAnalogInHighItem and func. LocalLanguageResource_Initialized()", exc.Message);
            }

        }
        #endregion LocalLanguageResource_Initialized
    }
}
